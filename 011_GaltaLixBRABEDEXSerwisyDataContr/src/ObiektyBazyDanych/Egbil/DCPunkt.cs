/*
 * Describes one point as a serializable graphic object. The nine common values are handed to
 * DcObiektGraficzny, and the point number, its kind id and a name are kept in this class. Nothing
 * is validated: nulls, zero and duplicate numbers are stored as received. Serialization goes
 * through the [DataMember] properties, each of which maps to one private field.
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
    public class DCPunkt : DcObiektGraficzny
    {
        private Nullable<long> _NRPUNKTU;

        [DataMember]
        public Nullable<long> NRPUNKTU
        {
            get { return _NRPUNKTU; }
            set { _NRPUNKTU = value; }
        }

        private Nullable<long> _IDRODZPUNKTU;

        [DataMember]
        public Nullable<long> IDRODZPUNKTU
        {
            get { return _IDRODZPUNKTU; }
            set { _IDRODZPUNKTU = value; }
        }

        private string _NAZWA;

        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }

        /// <summary>
        /// The first parameter is p_IDPOWIATU and fills the base's first slot, the same as in the
        /// other graphic contracts that put the base values first. p_NRPUNKTU and p_IDRODZPUNKTU
        /// are both Nullable&lt;long&gt; and sit side by side, so exchanging them compiles without
        /// warning.
        /// </summary>
        public DCPunkt(
            Nullable<long> p_IDPOWIATU,
			Nullable<long> p_IDOBIEKTU,
			Nullable<long> p_IDINSTANCJI, 
			Nullable<EStatusObiektu> p_STATUS,
			Nullable<System.DateTime> p_DTATAUTW,
			Nullable<System.DateTime> p_DATAWER,
			Nullable<System.DateTime> p_DATAARCH,
			Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety,
            Nullable<long> p_NRPUNKTU,
            Nullable<long> p_IDRODZPUNKTU,
            string p_NAZWA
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
            // Stores the arguments as given, null included. No range or uniqueness rule is applied
            // to NRPUNKTU.
            _NRPUNKTU = p_NRPUNKTU;
            _IDRODZPUNKTU = p_IDRODZPUNKTU;
            _NAZWA = p_NAZWA;
        }
    }
}
