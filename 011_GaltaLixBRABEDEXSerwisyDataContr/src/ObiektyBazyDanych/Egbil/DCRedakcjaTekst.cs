/*
 * Describes a text editorial object that, besides the base geometry given to DcObiektGraficzny,
 * carries two further geometries and two ids. All three geometries are independent fields. This
 * class does not compare them, derive one from another or require any of them to be non-null. The
 * [DataMember] properties expose each field for serialization and later change.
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
    public class DCRedakcjaTekst : DcObiektGraficzny
    {
        private Nullable<long> _IDWARSTWY;

        [DataMember]
        public Nullable<long> IDWARSTWY
        {
            get { return _IDWARSTWY; }
            set { _IDWARSTWY = value; }
        }

        private Nullable<long> _IDOBIEKTUREF;

        [DataMember]
        public Nullable<long> IDOBIEKTUREF
        {
            get { return _IDOBIEKTUREF; }
            set { _IDOBIEKTUREF = value; }
        }

        /// <summary>
        /// A second geometry held apart from the base geometry. The class puts no rule on how it
        /// relates to the base geometry or to GEOMETRIA_ODNOSNIKA.
        /// </summary>
        private Pelrenor.Common.Spatial.Geometry.Geometry _GEOMETRIA_RANGE;

        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry GEOMETRIA_RANGE
        {
            get { return _GEOMETRIA_RANGE; }
            set { _GEOMETRIA_RANGE = value; }
        }

        /// <summary>
        /// A third geometry, stored and serialized on its own. It may be null even when the other
        /// two are set.
        /// </summary>
        private Pelrenor.Common.Spatial.Geometry.Geometry _GEOMETRIA_ODNOSNIKA;

        [DataMember]
        public Pelrenor.Common.Spatial.Geometry.Geometry GEOMETRIA_ODNOSNIKA
        {
            get { return _GEOMETRIA_ODNOSNIKA; }
            set { _GEOMETRIA_ODNOSNIKA = value; }
        }

        /// <summary>
        /// Three parameters share the Geometry type, at positions 8, 12 and 13. Passing them in the
        /// wrong order compiles, and the fields would then simply hold the wrong shapes.
        /// </summary>
        public DCRedakcjaTekst(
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
            Nullable<long> p_IDOBIEKTUREF,
            Pelrenor.Common.Spatial.Geometry.Geometry p_GEOMETRIA_RANGE,
            Pelrenor.Common.Spatial.Geometry.Geometry p_GEOMETRIA_ODNOSNIKA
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
            // The geometries are stored as references to the caller's objects. No copy is made
            // here.
            _IDWARSTWY = p_IDWARSTWY;
            _IDOBIEKTUREF = p_IDOBIEKTUREF;
            _GEOMETRIA_RANGE = p_GEOMETRIA_RANGE;
            _GEOMETRIA_ODNOSNIKA = p_GEOMETRIA_ODNOSNIKA;
        }
    }
}
