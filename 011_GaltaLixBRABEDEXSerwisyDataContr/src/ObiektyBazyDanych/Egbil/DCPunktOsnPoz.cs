/*
 * Describes one point with both numeric coordinates and a base geometry, sent as a WCF data
 * contract. Unlike most sibling contracts here, its constructor takes the twelve values of this
 * class first and the nine DcObiektGraficzny values last. The coordinate properties and the
 * geometry passed to the base are stored side by side. Nothing in this class derives one from the
 * other or checks that they match, so a caller who changes one must keep the other in step.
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
    public class DCPunktOsnPoz : DcObiektGraficzny
    {
        private Nullable<long> _NRPUNKTUOSNPOZ;

        [DataMember]
        public Nullable<long> NRPUNKTUOSNPOZ
        {
            get { return _NRPUNKTUOSNPOZ; }
            set { _NRPUNKTUOSNPOZ = value; }
        }

        private string _OZNMATZROD;

        [DataMember]
        public string OZNMATZROD
        {
            get { return _OZNMATZROD; }
            set { _OZNMATZROD = value; }
        }

        private Nullable<long> _IDRODZOSNPOZ;

        [DataMember]
        public Nullable<long> IDRODZOSNPOZ
        {
            get { return _IDRODZOSNPOZ; }
            set { _IDRODZOSNPOZ = value; }
        }

        /// <summary>
        /// Decimal keeps the decimal digits exactly as given. For example, 5432100.125 is held
        /// without the rounding a double could add. Null means no value was supplied, not zero.
        /// </summary>
        private Nullable<decimal> _X;

        [DataMember]
        public Nullable<decimal> X
        {
            get { return _X; }
            set { _X = value; }
        }

        private Nullable<decimal> _Y;

        [DataMember]
        public Nullable<decimal> Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        /// <summary>
        /// Optional third coordinate. A null here is stored the same way as a null X or Y, and
        /// nothing requires X and Y to be set when Z is.
        /// </summary>
        private Nullable<decimal> _Z;

        [DataMember]
        public Nullable<decimal> Z
        {
            get { return _Z; }
            set { _Z = value; }
        }

        /// <summary>
        /// A second coordinate pair stored independently of X and Y. No transformation between the
        /// two pairs is computed or enforced here.
        /// </summary>
        private Nullable<decimal> _X_LOKALNY;

        [DataMember]
        public Nullable<decimal> X_LOKALNY
        {
            get { return _X_LOKALNY; }
            set { _X_LOKALNY = value; }
        }

        private Nullable<decimal> _Y_LOKALNY;

        [DataMember]
        public Nullable<decimal> Y_LOKALNY
        {
            get { return _Y_LOKALNY; }
            set { _Y_LOKALNY = value; }
        }

        private Nullable<long> _IDBLADPOLOZOSN;

        [DataMember]
        public Nullable<long> IDBLADPOLOZOSN
        {
            get { return _IDBLADPOLOZOSN; }
            set { _IDBLADPOLOZOSN = value; }
        }

        private Nullable<long> _IDZRODPOLOZ;

        [DataMember]
        public Nullable<long> IDZRODPOLOZ
        {
            get { return _IDZRODPOLOZ; }
            set { _IDZRODPOLOZ = value; }
        }

        private Nullable<long> _IDGMINY;

        [DataMember]
        public Nullable<long> IDGMINY
        {
            get { return _IDGMINY; }
            set { _IDGMINY = value; }
        }

        /// <summary>
        /// Stored as a bare id. The class neither resolves the record it points to nor checks that
        /// the id exists.
        /// </summary>
        private Nullable<long> _IDSTANPUNKTUOSNPOZ;

        [DataMember]
        public Nullable<long> IDSTANPUNKTUOSNPOZ
        {
            get { return _IDSTANPUNKTUOSNPOZ; }
            set { _IDSTANPUNKTUOSNPOZ = value; }
        }

        /// <summary>
        /// Parameter order here is this class's twelve values, then the base's nine. For example,
        /// p_IDPOWIATU is the 13th argument here but the 1st in DCPunkt. Code copied from a sibling
        /// constructor will therefore misplace values. Because many slots are Nullable&lt;long&gt;
        /// or Nullable&lt;decimal&gt;, this still compiles.
        /// </summary>
        public DCPunktOsnPoz(Nullable<long> p_NRPUNKTUOSNPOZ,
								string p_OZNMATZROD,
								Nullable<long> p_IDRODZOSNPOZ,
								Nullable<decimal> p_X,
								Nullable<decimal> p_Y,
								Nullable<decimal> p_Z,
								Nullable<decimal> p_X_LOKALNY,
								Nullable<decimal> p_Y_LOKALNY,
								Nullable<long> p_IDBLADPOLOZOSN,
								Nullable<long> p_IDZRODPOLOZ,
								Nullable<long> p_IDGMINY,
								Nullable<long> p_IDSTANPUNKTUOSNPOZ,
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
            base(p_IDPOWIATU,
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
            // Twelve direct field assignments, done after the base constructor has already
            // received the other nine values. Each argument is stored unchanged.
            _NRPUNKTUOSNPOZ = p_NRPUNKTUOSNPOZ;
            _OZNMATZROD = p_OZNMATZROD;
            _IDRODZOSNPOZ = p_IDRODZOSNPOZ;
            _X = p_X;
            _Y = p_Y;
            _Z = p_Z;
            _X_LOKALNY = p_X_LOKALNY;
            _Y_LOKALNY = p_Y_LOKALNY;
            _IDBLADPOLOZOSN = p_IDBLADPOLOZOSN;
            _IDZRODPOLOZ = p_IDZRODPOLOZ;
            _IDGMINY = p_IDGMINY;
            _IDSTANPUNKTUOSNPOZ = p_IDSTANPUNKTUOSNPOZ;
        }
    }
}
