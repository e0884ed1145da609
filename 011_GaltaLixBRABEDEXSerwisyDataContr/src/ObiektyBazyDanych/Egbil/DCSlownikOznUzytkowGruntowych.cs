/*
 * Holds one row of a dictionary of land-use designations for transfer over WCF. It has no base
 * class and no geometry. Six values are copied in by the constructor and exposed through
 * [DataMember] properties backed by private fields. None is validated.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCSlownikOznUzytkowGruntowych
    {
        private Nullable<long> _IDOZNKONTURUUZ;

        [DataMember]
        public Nullable<long> IDOZNKONTURUUZ
        {
            get { return _IDOZNKONTURUUZ; }
            set { _IDOZNKONTURUUZ = value; }
        }

        private string _NAZWAKONTURUUZ;

        [DataMember]
        public string NAZWAKONTURUUZ
        {
            get { return _NAZWAKONTURUUZ; }
            set { _NAZWAKONTURUUZ = value; }
        }

        private string _OZNKONTURUUZ;

        [DataMember]
        public string OZNKONTURUUZ
        {
            get { return _OZNKONTURUUZ; }
            set { _OZNKONTURUUZ = value; }
        }

        /// <summary>
        /// A separate string next to OZNKONTURUUZ. The class does not derive this value from that
        /// one or check that they match.
        /// </summary>
        private string _OZNKONTURUUZNAMAPIE;

        [DataMember]
        public string OZNKONTURUUZNAMAPIE
        {
            get { return _OZNKONTURUUZNAMAPIE; }
            set { _OZNKONTURUUZNAMAPIE = value; }
        }

        private Nullable<long> _PRIORYTET;

        [DataMember]
        public Nullable<long> PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt;, so null, 0 and any other integer are all possible. The class gives
        /// no meaning to particular values.
        /// </summary>
        private Nullable<int> _CZYAKTYWNY;

        [DataMember]
        public Nullable<int> CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }

        /// <summary>
        /// Three adjacent string parameters (name, designation, map designation) make positional
        /// swaps compile silently. Deserialized instances skip this constructor entirely.
        /// </summary>
        public DCSlownikOznUzytkowGruntowych(
            Nullable<long> p_IDOZNKONTURUUZ,
            string p_NAZWAKONTURUUZ,
            string p_OZNKONTURUUZ,
            string p_OZNKONTURUUZNAMAPIE,
            Nullable<long> p_PRIORYTET,
            Nullable<int> p_CZYAKTYWNY
        )
        {
            _IDOZNKONTURUUZ = p_IDOZNKONTURUUZ;
            _NAZWAKONTURUUZ = p_NAZWAKONTURUUZ;
            _OZNKONTURUUZ = p_OZNKONTURUUZ;
            _OZNKONTURUUZNAMAPIE = p_OZNKONTURUUZNAMAPIE;
            _PRIORYTET = p_PRIORYTET;
            _CZYAKTYWNY = p_CZYAKTYWNY;
        }
    }
}
