/*
 * Holds one DCKonturKL record as a WCF data contract. Its first nine constructor parameters go to
 * DcObiektGraficzny exactly as in DCKonturUZ, including the Geometry and the DcEtykieta list.
 * Eleven own values follow and are copied unchecked. After construction, each value can be
 * replaced through its public setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca poligon konturu klasyfikacyjnego
    /// 
    /// </summary>
    [DataContract]
    public class DCKonturKL : DcObiektGraficzny
    {
        private long? _IDGMINY;

        /// <summary>
        /// No DataMember sets an Order. The serializer writes base members first and then this
        /// class's members alphabetically, so reordering these declarations does not change the
        /// output.
        /// </summary>
        [DataMember]
        public long? IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private long? _IDOBREBU;

        [DataMember]
        public long? IDOBREBU
        {
            get { return _IDOBREBU; }
            set { _IDOBREBU = value; }
        }

        /// <summary>
        /// IDENTYFIKATOR, KODKONTURUKL, OZNUZYTKU and OZNKLASY are strings with no length or format
        /// checks. Null and empty values are kept as given.
        /// </summary>
        private string _IDENTYFIKATOR;

        [DataMember]
        public string IDENTYFIKATOR
        {
            get { return _IDENTYFIKATOR; }
            set { _IDENTYFIKATOR = value; }
        }

        private long? _IDOZNKONTURUKL;

        [DataMember]
        public long? IDOZNKONTURUKL
        {
            get { return _IDOZNKONTURUKL; }
            set { _IDOZNKONTURUKL = value; }
        }

        private string _KODKONTURUKL;

        [DataMember]
        public string KODKONTURUKL
        {
            get { return _KODKONTURUKL; }
            set { _KODKONTURUKL = value; }
        }

        private string _OZNUZYTKU;

        [DataMember]
        public string OZNUZYTKU
        {
            get { return _OZNUZYTKU; }
            set { _OZNUZYTKU = value; }
        }

        private string _OZNKLASY;

        [DataMember]
        public string OZNKLASY
        {
            get { return _OZNKLASY; }
            set { _OZNKLASY = value; }
        }

        /// <summary>
        /// Areas are long? and hold whole numbers only, unlike the double? areas in DCLokal.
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

        /// <summary>
        /// IDINSTANCJIKOL is separate from the p_IDINSTANCJI passed to the base. Both are long?, so
        /// the compiler does not stop one being passed for the other.
        /// </summary>
        private long? _IDINSTANCJIKOL;

        [DataMember]
        public long? IDINSTANCJIKOL
        {
            get { return _IDINSTANCJIKOL; }
            set { _IDINSTANCJIKOL = value; }
        }

        /// <summary>
        /// The eleven own parameters map in order onto the fields declared above. Neighbouring
        /// string arguments such as p_OZNUZYTKU and p_OZNKLASY can be swapped without any compile
        /// error.
        /// </summary>
        public DCKonturKL(
            long? p_IDPOWIATU, long? p_IDOBIEKTU, long? p_IDINSTANCJI, EStatusObiektu? p_STATUS, DateTime? p_DTATAUTW, DateTime? p_DATAWER, DateTime? p_DATAARCH, Geometry p_Geometry, List<DcEtykieta> pEtykiety,
                long? p_IDGMINY, long? p_IDOBREBU, string p_IDENTYFIKATOR, long? p_IDOZNKONTURUKL, string p_KODKONTURUKL, string p_OZNUZYTKU, string p_OZNKLASY, long? p_POWEWID, long? p_POWGEOD, long? p_IDARKUSZA, long? p_IDINSTANCJIKOL)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
        {
            // Fields are assigned directly, skipping the setters. No argument is checked for null.
            _IDGMINY = p_IDGMINY;
            _IDOBREBU = p_IDOBREBU;
            _IDENTYFIKATOR = p_IDENTYFIKATOR;
            _IDOZNKONTURUKL = p_IDOZNKONTURUKL;
            _KODKONTURUKL = p_KODKONTURUKL;
            _OZNUZYTKU = p_OZNUZYTKU;
            _OZNKLASY = p_OZNKLASY;
            _POWEWID = p_POWEWID;
            _POWGEOD = p_POWGEOD;
            _IDARKUSZA = p_IDARKUSZA;
            _IDINSTANCJIKOL = p_IDINSTANCJIKOL;
        }
    }
}
