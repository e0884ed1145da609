/*
 * Extends DcObiektGraficzny with seven values that reference IDHIPOTEKI and IDDZIALKI and carry
 * two long? values, POWEWID and POWGEOD, plus the strings OPISNIERUCH and UWAGI. The constructor
 * stores those seven values and passes the nine base arguments, geometry and labels included, to
 * the base unchanged. After construction, every member can be changed through its public setter.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Runtime.Serialization;

using Pelrenor.Common.Spatial;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCHipotekaNaDz : DcObiektGraficzny
    {
        private long? _IDGMINY; 
        /// <summary>
        /// IDHIPOTEKI and IDDZIALKI are plain nullable numbers, and nothing here checks that they
        /// point at an existing record.
        /// </summary>
        private long? _IDHIPOTEKI; 
        private long? _IDDZIALKI; 
        private string _OPISNIERUCH; 
        private long? _POWEWID; 
        private long? _POWGEOD; 
        private string _UWAGI; 
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
        [DataMember]
        public long? IDHIPOTEKI { get { return _IDHIPOTEKI; } set { _IDHIPOTEKI = value; } }
        [DataMember]
        public long? IDDZIALKI { get { return _IDDZIALKI; } set { _IDDZIALKI = value; } }
        [DataMember]
        public string OPISNIERUCH { get { return _OPISNIERUCH; } set { _OPISNIERUCH = value; } }
        [DataMember]
        public long? POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
        [DataMember]
        public long? POWGEOD { get { return _POWGEOD; } set { _POWGEOD = value; } }
        [DataMember]
        public string UWAGI { get { return _UWAGI; } set { _UWAGI = value; } }

        /// <summary>
        /// The class's own seven values come first and the nine base arguments last, the reverse of
        /// DCHipoteka. Code converting between the two must reorder arguments, because most leading
        /// positions are long? and a shifted call still compiles.
        /// </summary>
        public DCHipotekaNaDz(long? p_IDGMINY, 
long? p_IDHIPOTEKI, 
long? p_IDDZIALKI, 
string p_OPISNIERUCH, 
long? p_POWEWID, 
long? p_POWGEOD, 
string p_UWAGI, 
long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
Geometry p_Geometry, 
List<DcEtykieta> pEtykiety)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
        {
            _IDGMINY = p_IDGMINY; 
            _IDHIPOTEKI = p_IDHIPOTEKI; 
            _IDDZIALKI = p_IDDZIALKI; 
            _OPISNIERUCH = p_OPISNIERUCH; 
            _POWEWID = p_POWEWID; 
            _POWGEOD = p_POWGEOD; 
            _UWAGI = p_UWAGI; 

        }

    }

}
