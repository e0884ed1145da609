/*
 * Carries one county-level graphic record across a WCF service boundary. The shared identity,
 * status, dates, geometry and labels go to the DcObiektGraficzny base, and this class adds three
 * values of its own. Each [DataMember] property reads and writes its own backing field with no
 * check, so null strings and null ids pass through as given.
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
    public class DCPowiat : DcObiektGraficzny
    {
        private Nullable<long> _IDWOJEW;

        [DataMember]
        public Nullable<long> IDWOJEW
        {
            get { return _IDWOJEW; }
            set { _IDWOJEW = value; }
        }

        private string _KODTERYT;

        [DataMember]
        public string KODTERYT
        {
            get { return _KODTERYT; }
            set { _KODTERYT = value; }
        }

        private string _NAZWAPOWIATU;

        [DataMember]
        public string NAZWAPOWIATU
        {
            get { return _NAZWAPOWIATU; }
            set { _NAZWAPOWIATU = value; }
        }

        /// <summary>
        /// Takes the nine base values first and its own three last, and forwards the nine to the
        /// base unchanged and in the same order. Several adjacent Nullable&lt;long&gt; and
        /// Nullable&lt;DateTime&gt; parameters share a type, so a swapped pair still compiles.
        /// </summary>
        public DCPowiat(
            Nullable<long> p_IDPOWIATU,
			Nullable<long> p_IDOBIEKTU,
			Nullable<long> p_IDINSTANCJI, 
			Nullable<EStatusObiektu> p_STATUS,
			Nullable<System.DateTime> p_DTATAUTW,
			Nullable<System.DateTime> p_DATAWER,
			Nullable<System.DateTime> p_DATAARCH,
			Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety,
            Nullable<long> p_IDWOJEW,
            string p_KODTERYT,
            string p_NAZWAPOWIATU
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
            // Writes the backing fields directly rather than through the properties. The setters
            // are plain as well, so nothing differs today, but any logic later added to a setter
            // would not run here.
            _IDWOJEW = p_IDWOJEW;
            _KODTERYT = p_KODTERYT;
            _NAZWAPOWIATU = p_NAZWAPOWIATU;
        }
    }
}
