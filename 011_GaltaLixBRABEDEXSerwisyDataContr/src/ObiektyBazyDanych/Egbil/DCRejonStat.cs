/*
 * Describes one statistical-region graphic object with two values of its own on top of the
 * DcObiektGraficzny fields. The constructor stores them and hands the rest to the base. Both
 * values are plain fields behind [DataMember] properties, with no validation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using Pelrenor.Common.Spatial.Geometry;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCRejonStat : DcObiektGraficzny
    {
        private Nullable<long> _IDGMINY;

        [DataMember]
        public Nullable<long> IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        private string _KODREJONUSTAT;

        [DataMember]
        public string KODREJONUSTAT
        {
            get { return _KODREJONUSTAT; }
            set { _KODREJONUSTAT = value; }
        }

        /// <summary>
        /// Takes p_IDGMINY and p_KODREJONUSTAT first and the nine base values after them, an order
        /// that differs from most sibling contracts. The two leading parameters have different
        /// types, so swapping them fails to compile, but mistakes within the base group still
        /// compile.
        /// </summary>
        public DCRejonStat(
            Nullable<long> p_IDGMINY,
            string p_KODREJONUSTAT,
            Nullable<long> p_IDPOWIATU,
			Nullable<long> p_IDOBIEKTU,
			Nullable<long> p_IDINSTANCJI, 
			Nullable<EStatusObiektu> p_STATUS,
			Nullable<System.DateTime> p_DTATAUTW,
			Nullable<System.DateTime> p_DATAWER,
			Nullable<System.DateTime> p_DATAARCH,
			Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety
        )
            :
            base(
            p_IDPOWIATU,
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
            // Stores the region code string exactly as given. Empty and null are both accepted.
            _IDGMINY = p_IDGMINY;
            _KODREJONUSTAT = p_KODREJONUSTAT;
        }
    }
}
