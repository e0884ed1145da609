/*
 * Holds one row of a dictionary of classification contour designations for transfer over WCF. It
 * has no base class and no geometry. The constructor copies seven values into private fields, and
 * the matching [DataMember] properties read and write those fields. Nothing here relates the code,
 * description and designation strings to one another.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCSlownikOznKonturowKlasyfikacyjnych
    {
        private Nullable<long> _IDOZNKONTURUKL;

        [DataMember]
        public Nullable<long> IDOZNKONTURUKL
        {
            get { return _IDOZNKONTURUKL; }
            set { _IDOZNKONTURUKL = value; }
        }

        private string _KODKONTURUKL;

        [DataMember]
        public string KODKONTURUKL
        {
            get { return _KODKONTURUKL; }
            set { _KODKONTURUKL = value; }
        }

        private string _OPISKONTURUKL;

        [DataMember]
        public string OPISKONTURUKL
        {
            get { return _OPISKONTURUKL; }
            set { _OPISKONTURUKL = value; }
        }

        /// <summary>
        /// Kept alongside KODKONTURUKL without any rule that the two agree. Both can be set
        /// independently through their setters.
        /// </summary>
        private string _OZNUZYTKU;

        [DataMember]
        public string OZNUZYTKU
        {
            get { return _OZNUZYTKU; }
            set { _OZNUZYTKU = value; }
        }

        /// <summary>
        /// Like OZNUZYTKU, a free string. Null and empty values are stored unchanged.
        /// </summary>
        private string _OZNKLASY;

        [DataMember]
        public string OZNKLASY
        {
            get { return _OZNKLASY; }
            set { _OZNKLASY = value; }
        }

        private Nullable<long> _PRIORYTET;

        [DataMember]
        public Nullable<long> PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt; rather than bool, so any integer fits. Null, 0 and other values must
        /// be told apart by the consumer.
        /// </summary>
        private Nullable<int> _CZYAKTYWNY;

        [DataMember]
        public Nullable<int> CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }

        /// <summary>
        /// The constructor is the only one, and all seven parameters are positional. Three adjacent
        /// strings (opis, uzytek, klasa) can be swapped without a compile error.
        /// </summary>
        public DCSlownikOznKonturowKlasyfikacyjnych(
            Nullable<long> p_IDOZNKONTURUKL,
            string p_KODKONTURUKL,
            string p_OPISKONTURUKL,
            string p_OZNUZYTKU,
            string p_OZNKLASY,
            Nullable<long> p_PRIORYTET,
            Nullable<int> p_CZYAKTYWNY
        )
        {
            _IDOZNKONTURUKL = p_IDOZNKONTURUKL;
            _KODKONTURUKL = p_KODKONTURUKL;
            _OPISKONTURUKL = p_OPISKONTURUKL;
            _OZNUZYTKU = p_OZNUZYTKU;
            _OZNKLASY = p_OZNKLASY;
            _PRIORYTET = p_PRIORYTET;
            _CZYAKTYWNY = p_CZYAKTYWNY;
        }
    }
}
