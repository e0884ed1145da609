/*
 * Describes one point carrying seven attributes of its own on top of the graphic-object fields
 * kept by DcObiektGraficzny. Its constructor fills every field once. Afterwards, callers or the
 * serializer may overwrite each field independently through the public setters. No field depends
 * on another, and no field is checked when it is set.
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
    public class DCPunktGR : DcObiektGraficzny
    {
        private Nullable<long> _NREWPUNKTU;

        [DataMember]
        public Nullable<long> NREWPUNKTU
        {
            get { return _NREWPUNKTU; }
            set { _NREWPUNKTU = value; }
        }

        private string _OZNMATZROD;

        [DataMember]
        public string OZNMATZROD
        {
            get { return _OZNMATZROD; }
            set { _OZNMATZROD = value; }
        }

        private Nullable<long> _IDSTABILIZPKT;

        [DataMember]
        public Nullable<long> IDSTABILIZPKT
        {
            get { return _IDSTABILIZPKT; }
            set { _IDSTABILIZPKT = value; }
        }

        private Nullable<long> _IDZRODPOLOZ;

        [DataMember]
        public Nullable<long> IDZRODPOLOZ
        {
            get { return _IDZRODPOLOZ; }
            set { _IDZRODPOLOZ = value; }
        }

        private Nullable<long> _IDBLADPOLOZ;

        [DataMember]
        public Nullable<long> IDBLADPOLOZ
        {
            get { return _IDBLADPOLOZ; }
            set { _IDBLADPOLOZ = value; }
        }

        /// <summary>
        /// Nullable so that no value at all can be sent. A C# enum accepts any value of its
        /// underlying integer type, so neither the setter nor the constructor guarantees that a
        /// non-null value is a defined EKodRzeduGranicy member.
        /// </summary>
        private Nullable<EKodRzeduGranicy> _rzadGr;

        [DataMember]
        public Nullable<EKodRzeduGranicy> RzadGr
        {
            get { return _rzadGr; }
            set { _rzadGr = value; }
        }

        /// <summary>
        /// Kept as a string apart from the numeric NREWPUNKTU. Nothing in this class ties the two
        /// together or keeps them in agreement.
        /// </summary>
        private string _IDENTYFIKATOR;

        [DataMember]
        public string IDENTYFIKATOR
        {
            get { return _IDENTYFIKATOR; }
            set { _IDENTYFIKATOR = value; }
        }

        /// <summary>
        /// After the nine base arguments come seven of this class's own. Four of them (NREWPUNKTU,
        /// IDSTABILIZPKT, IDZRODPOLOZ, IDBLADPOLOZ) are Nullable&lt;long&gt; and two (OZNMATZROD,
        /// IDENTYFIKATOR) are strings, so a positional mix-up among them is not caught by the
        /// compiler. Named arguments avoid this.
        /// </summary>
        public DCPunktGR(
            Nullable<long> p_IDPOWIATU,
			Nullable<long> p_IDOBIEKTU,
			Nullable<long> p_IDINSTANCJI, 
			Nullable<EStatusObiektu> p_STATUS,
			Nullable<System.DateTime> p_DTATAUTW,
			Nullable<System.DateTime> p_DATAWER,
			Nullable<System.DateTime> p_DATAARCH,
			Pelrenor.Common.Spatial.Geometry.Geometry p_Geometry,
            List<DcEtykieta> pEtykiety,
            Nullable<long> p_NREWPUNKTU,
            string p_OZNMATZROD,
            Nullable<long> p_IDSTABILIZPKT,
            Nullable<long> p_IDZRODPOLOZ,
            Nullable<long> p_IDBLADPOLOZ,
            Nullable<EKodRzeduGranicy> p_rzadGr,
            string p_IDENTYFIKATOR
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
            // Seven plain assignments with no conversion. For example, a null p_rzadGr leaves
            // RzadGr with no value.
            _NREWPUNKTU = p_NREWPUNKTU;
            _OZNMATZROD = p_OZNMATZROD;
            _IDSTABILIZPKT = p_IDSTABILIZPKT;
            _IDZRODPOLOZ = p_IDZRODPOLOZ;
            _IDBLADPOLOZ = p_IDBLADPOLOZ;
            _rzadGr = p_rzadGr;
            _IDENTYFIKATOR = p_IDENTYFIKATOR;
        }
    }
}
