/*
 * A serializable record on the graphic-object base DcObiektGraficzny with seven fields of its own.
 * Besides the seven identity, status and date values shared with the other records, the base also
 * receives a Geometry and a list of DcEtykieta. The constructor hands those nine values to the
 * base first and then fills its own seven fields, which later travel through their [DataMember]
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Deserialization skips the constructor. Any member absent from a received message is left at
    /// its default, which is null for every field declared here.
    /// </summary>
    [DataContract]
    public class DCArkusz : DcObiektGraficzny
    {
		#region Pola składowe
            private Nullable<long> _IDGMINY;
            private Nullable<long> _IDOBREBU;
            private string _NRARKUSZA;
            private string _OPISARKUSZA;
            /// <summary>
            /// POWEWID and POWGEOD are whole numbers (Nullable&lt;long&gt;), so a fractional value
            /// cannot be carried without changing the contract type.
            /// </summary>
            private Nullable<long> _POWEWID;
            private Nullable<long> _POWGEOD;
            private Nullable<long> _PRIORYTET;
        #endregion Pola składowe

        #region Właściwości DataMember
            [DataMember]
            public Nullable<long> IDGMINY { get { return _IDGMINY; } set {_IDGMINY = value;} }
            [DataMember]
            public Nullable<long> IDOBREBU { get { return _IDOBREBU; } set {_IDOBREBU = value;} }
            [DataMember]
            public string NRARKUSZA { get { return _NRARKUSZA; } set {_NRARKUSZA = value;} }
            [DataMember]
            public string OPISARKUSZA { get { return _OPISARKUSZA; } set {_OPISARKUSZA = value;} }
            [DataMember]
            public Nullable<long> POWEWID { get { return _POWEWID; } set {_POWEWID = value;} }
            [DataMember]
            public Nullable<long> POWGEOD { get { return _POWGEOD; } set {_POWGEOD = value;} }
            [DataMember]
            public Nullable<long> PRIORYTET { get { return _PRIORYTET; } set {_PRIORYTET = value;} }
        #endregion Właściwości DataMember

        #region Konstruktor
        /// <summary>
        /// Arguments are positional, and five of the seven own parameters are Nullable&lt;long&gt;
        /// and two are string. Swapping neighbours such as p_POWEWID and p_POWGEOD still compiles,
        /// so callers must keep this exact order.
        /// </summary>
        public DCArkusz(Nullable<long> p_IDPOWIATU, 
                        Nullable<long> p_IDOBIEKTU, 
                        Nullable<long> p_IDINSTANCJI, 
                        Nullable<EStatusObiektu> p_STATUS, 
                        Nullable<DateTime> p_DTATAUTW, 
                        Nullable<DateTime> p_DATAWER, 
                        Nullable<DateTime> p_DATAARCH,
                        Geometry p_Geometry, 
					    List<DcEtykieta> pEtykiety,
                        Nullable<long> p_IDGMINY, 
                        Nullable<long> p_IDOBREBU, 
                        string p_NRARKUSZA, 
                        string p_OPISARKUSZA, 
                        Nullable<long> p_POWEWID, 
                        Nullable<long> p_POWGEOD, 
                        Nullable<long> p_PRIORYTET
                       ) 
            :base(p_IDPOWIATU, 
                  p_IDOBIEKTU, 
                  p_IDINSTANCJI, 
                  p_STATUS, 
                  p_DTATAUTW, 
                  p_DATAWER, 
                  p_DATAARCH, 
                  p_Geometry, 
			      pEtykiety
                  )	
        {
            _IDGMINY = p_IDGMINY;
            _IDOBREBU = p_IDOBREBU;
            _NRARKUSZA = p_NRARKUSZA;
            _OPISARKUSZA = p_OPISARKUSZA;
            _POWEWID = p_POWEWID;
            _POWGEOD = p_POWGEOD;
            _PRIORYTET = p_PRIORYTET;
		}
        #endregion Konstruktor
    }
}
