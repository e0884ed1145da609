/*
 * Describes an editorial graphic object that points at a layer and at another object by id. The
 * shared graphic state lives in DcObiektGraficzny. This class adds only the two ids and stores
 * whatever it is given, nulls included.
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
    public class DCRedakcja : DcObiektGraficzny
    {
        private Nullable<long> _IDWARSTWY;

        [DataMember]
        public Nullable<long> IDWARSTWY
        {
            get { return _IDWARSTWY; }
            set { _IDWARSTWY = value; }
        }

        /// <summary>
        /// Only an id is held. The referenced object is not loaded or validated here, so a dangling
        /// or null reference is carried through as is.
        /// </summary>
        private Nullable<long> _IDOBIEKTUREF;

        [DataMember]
        public Nullable<long> IDOBIEKTUREF
        {
            get { return _IDOBIEKTUREF; }
            set { _IDOBIEKTUREF = value; }
        }

        /// <summary>
        /// The nine base values come first, then p_IDWARSTWY and then p_IDOBIEKTUREF. These last
        /// two are both Nullable&lt;long&gt;, so swapping them compiles silently.
        /// </summary>
        public DCRedakcja(
            Nullable<long> p_IDPOWIATU,
			Nullable<long> p_IDOBIEKTU,
			Nullable<long> p_IDINSTANCJI, 
			Nullable<EStatusObiektu> p_STATUS,
			Nullable<System.DateTime> p_DTATAUTW,
			Nullable<System.DateTime> p_DATAWER,
			Nullable<System.DateTime> p_DATAARCH,
			Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety,
            Nullable<long> p_IDWARSTWY,
            Nullable<long> p_IDOBIEKTUREF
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
            _IDWARSTWY = p_IDWARSTWY;
            _IDOBIEKTUREF = p_IDOBIEKTUREF;
        }
    }
}
