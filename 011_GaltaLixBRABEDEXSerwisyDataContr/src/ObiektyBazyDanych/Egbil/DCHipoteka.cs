/*
 * Extends DcObiektGraficzny with IDGMINY, IDRODZDOKHIP, the string OZNNIERUCH and two further
 * long? values, POWEWID and POWGEOD. The base receives geometry, labels, status and dates in the
 * usual order. The five own values are copied into private fields that are exposed only through
 * [DataMember] properties.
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
    public class DCHipoteka : DcObiektGraficzny
    {
        private long? _IDGMINY; 
        private long? _IDRODZDOKHIP; 
        private string _OZNNIERUCH; 
        private long? _POWEWID; 
        private long? _POWGEOD; 
        [DataMember]
        public long? IDGMINY { get { return _IDGMINY; } set { _IDGMINY = value; } }
        [DataMember]
        public long? IDRODZDOKHIP { get { return _IDRODZDOKHIP; } set { _IDRODZDOKHIP = value; } }
        [DataMember]
        public string OZNNIERUCH { get { return _OZNNIERUCH; } set { _OZNNIERUCH = value; } }
        [DataMember]
        public long? POWEWID { get { return _POWEWID; } set { _POWEWID = value; } }
        [DataMember]
        public long? POWGEOD { get { return _POWGEOD; } set { _POWGEOD = value; } }

        /// <summary>
        /// POWEWID and POWGEOD are independent fields, and nothing here compares them or derives
        /// one from the other, so a mismatch passes through unchanged. Both names are long? here
        /// but POWEWID is double? in DCJednRej, so copying between those contracts needs a
        /// conversion.
        /// </summary>
        public DCHipoteka(long? p_IDPOWIATU, 
long? p_IDOBIEKTU, 
long? p_IDINSTANCJI, 
EStatusObiektu? p_STATUS, 
DateTime? p_DTATAUTW, 
DateTime? p_DATAWER, 
DateTime? p_DATAARCH, 
Geometry p_Geometry, 
List<DcEtykieta> pEtykiety, 
long? p_IDGMINY, 
long? p_IDRODZDOKHIP, 
string p_OZNNIERUCH, 
long? p_POWEWID, 
long? p_POWGEOD)
            : base(p_IDPOWIATU, p_IDOBIEKTU, p_IDINSTANCJI, p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH, p_Geometry, pEtykiety)
        {
            _IDGMINY = p_IDGMINY; 
            _IDRODZDOKHIP = p_IDRODZDOKHIP; 
            _OZNNIERUCH = p_OZNNIERUCH; 
            _POWEWID = p_POWEWID; 
            _POWGEOD = p_POWGEOD; 

        }

    }

}
