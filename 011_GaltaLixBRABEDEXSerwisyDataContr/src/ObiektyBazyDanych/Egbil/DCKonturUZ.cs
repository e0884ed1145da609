/*
 * Holds one DCKonturUZ record as a WCF data contract. The shared identity, status, dates, Geometry
 * and DcEtykieta labels are passed to the DcObiektGraficzny base, and this class adds ten nullable
 * id, text and area values. The constructor copies every argument unchanged and checks nothing, so
 * nulls and empty strings pass straight through. Afterwards each value can be replaced on its own
 * through its public setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca poligon konturu uytkowego
    /// 
    /// </summary>
    [DataContract]
    public class DCKonturUZ : DcObiektGraficzny
    {
        /// <summary>
        /// Backing field for IDGMINY. Like every field here, only the constructor or the setter
        /// writes it.
        /// </summary>
        private long? _IDGMINY;

        /// <summary>
        /// No Name is given, so the member is serialized under the property name. Renaming IDGMINY
        /// therefore changes the wire contract that clients depend on.
        /// </summary>
        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private long? _IDOZNKONTURUUZ;

        [DataMember]
        public long? IDOZNKONTURUUZ
        {
            get { return _IDOZNKONTURUUZ; }
            set { _IDOZNKONTURUUZ = value; }
        }

        private string _OZNKONTURUUZNAMAPIE;

        [DataMember]
        public string OZNKONTURUUZNAMAPIE
        {
            get { return _OZNKONTURUUZNAMAPIE; }
            set { _OZNKONTURUUZNAMAPIE = value; }
        }

        private string _OZNKONTURUUZ;

        [DataMember]
        public string OZNKONTURUUZ
        {
            get { return _OZNKONTURUUZ; }
            set { _OZNKONTURUUZ = value; }
        }

        private long? _IDOBREBU;

        [DataMember]
        public long? IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }

        private string _IDENTYFIKATOR;

        [DataMember]
        public string IDENTYFIKATOR
        {
            get { return _IDENTYFIKATOR; }
            set { _IDENTYFIKATOR = value; }
        }

        /// <summary>
        /// POWEWID and POWGEOD are long?, so they hold whole numbers only. A fractional value needs
        /// an explicit conversion before it can be stored.
        /// </summary>
        private long? _POWEWID;

        [DataMember]
        public long? POWEWID
        {
            get { return _POWEWID; }
            set { _POWEWID = value; }
        }

        private long? _POWGEOD;

        [DataMember]
        public long? POWGEOD
        {
            get { return _POWGEOD; }
            set { _POWGEOD = value; }
        }

        private long? _IDARKUSZA;

        [DataMember]
        public long? IDARKUSZA
        {
            get { return _IDARKUSZA; }
            set { _IDARKUSZA = value; }
        }

        private long? _IDINSTANCJIKOL;

        [DataMember]
        public long? IDINSTANCJIKOL
        {
            get { return _IDINSTANCJIKOL; }
            set { _IDINSTANCJIKOL = value; }
        }

        /// <summary>
        /// The first nine parameters are forwarded in order to DcObiektGraficzny, and the rest fill
        /// this class's fields. Many neighbours share a type, for example p_IDOBREBU and p_POWEWID
        /// are both long?, so swapping them compiles and only shows up as wrong data.
        /// </summary>
        public DCKonturUZ(
            long? p_IDPOWIATU, long? p_IDOBIEKTU, long? p_IDINSTANCJI, EStatusObiektu? p_STATUS, DateTime? p_DTATAUTW, DateTime? p_DATAWER, DateTime? p_DATAARCH, Geometry p_Geometry, List<DcEtykieta> pEtykiety,
                long? p_IDGMINY, long? p_IDOZNKONTURUUZ, string p_OZNKONTURUUZNAMAPIE, string p_OZNKONTURUUZ, long? p_IDOBREBU, string p_IDENTYFIKATOR, long? p_POWEWID, long? p_POWGEOD, long? p_IDARKUSZA, long? p_IDINSTANCJIKOL)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
        {
            // Writes go straight to the backing fields and skip the setters; no value is validated
            // or defaulted.
            _IDGMINY = p_IDGMINY;
            _IDOZNKONTURUUZ = p_IDOZNKONTURUUZ;
            _OZNKONTURUUZNAMAPIE = p_OZNKONTURUUZNAMAPIE;
            _OZNKONTURUUZ = p_OZNKONTURUUZ;
            _IDOBREBU = p_IDOBREBU;
            _IDENTYFIKATOR = p_IDENTYFIKATOR;
            _POWEWID = p_POWEWID;
            _POWGEOD = p_POWGEOD;
            _IDARKUSZA = p_IDARKUSZA;
            _IDINSTANCJIKOL = p_IDINSTANCJIKOL;
        }
    }
}
