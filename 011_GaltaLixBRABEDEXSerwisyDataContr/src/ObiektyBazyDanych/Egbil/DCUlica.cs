/*
 * Carries one record as a serializable data contract with no base class. It is shaped like
 * DCMiejscowosc, with its own IDPOWIATU, STATUS and DATAWER fields alongside IDTRANS, CZYAKTYWNY,
 * IDDZIENNIKAZGLOSZEN and IDREKZRODLOWEGO. It also has an IDMIEJSC field, the same name
 * DCMiejscowosc uses. The twelve-argument constructor assigns every field once. The properties are
 * plain accessors, so no value is checked, trimmed or defaulted.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCUlica
    {
        #region Pola prywatne
        private Int64? _IDPOWIATU;
        private Int64? _IDULICY;
        private Int64? _IDMIEJSC;
        /// <summary>
        /// Two name strings are kept side by side. Nothing here derives one from the other or keeps
        /// them in step.
        /// </summary>
        private String _NAZWASKROCONAULICY;
        private String _NAZWAPELNAULICY;
        private Int64? _IDDOK;
        /// <summary>
        /// Int32? passed through unchanged, as in DCMiejscowosc. No set of allowed values is
        /// enforced.
        /// </summary>
        private Int32? _CZYAKTYWNY;
        private Int64? _IDTRANS;
        private EStatusObiektu? _STATUS;
        private DateTime? _DATAWER;
        private Int64? _IDDZIENNIKAZGLOSZEN;
        private Int64? _IDREKZRODLOWEGO;
        #endregion
        #region Pola publiczne

        [DataMember]
        public Int64? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }
        [DataMember]
        public Int64? IDULICY
        {
            get { return _IDULICY; }
            set { _IDULICY = value; }
        }
        [DataMember]
        public Int64? IDMIEJSC
        {
            get { return _IDMIEJSC; }
            set { _IDMIEJSC = value; }
        }
        [DataMember]
        public String NAZWASKROCONAULICY
        {
            get { return _NAZWASKROCONAULICY; }
            set { _NAZWASKROCONAULICY = value; }
        }
        [DataMember]
        public String NAZWAPELNAULICY
        {
            get { return _NAZWAPELNAULICY; }
            set { _NAZWAPELNAULICY = value; }
        }
        [DataMember]
        public Int64? IDDOK
        {
            get { return _IDDOK; }
            set { _IDDOK = value; }
        }
        [DataMember]
        public Int32? CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }
        [DataMember]
        public Int64? IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }
        /// <summary>
        /// Exposed as STATUS, while DCMiejscowosc names its matching property EStatusObiektu, so
        /// the serialized member names differ between the two classes.
        /// </summary>
        [DataMember]
        public EStatusObiektu? STATUS
        {
            get { return _STATUS; }
            set { _STATUS = value; }
        }
        [DataMember]
        public DateTime? DATAWER
        {
            get { return _DATAWER; }
            set { _DATAWER = value; }
        }
        [DataMember]
        public Int64? IDDZIENNIKAZGLOSZEN
        {
            get { return _IDDZIENNIKAZGLOSZEN; }
            set { _IDDZIENNIKAZGLOSZEN = value; }
        }
        [DataMember]
        public Int64? IDREKZRODLOWEGO
        {
            get { return _IDREKZRODLOWEGO; }
            set { _IDREKZRODLOWEGO = value; }
        }
        #endregion
        #region Konstruktory
        /// <summary>
        /// Every argument may be null. Several neighbours share a type, such as the two name
        /// strings or the Int64? ids, so swapped arguments compile and land in the wrong fields.
        /// </summary>
        public DCUlica(
            Int64? p_IDPOWIATU,
            Int64? p_IDULICY,
            Int64? p_IDMIEJSC,
            String p_NAZWASKROCONAULICY,
            String p_NAZWAPELNAULICY,
            Int64? p_IDDOK,
            Int32? p_CZYAKTYWNY,
            Int64? p_IDTRANS,
            EStatusObiektu? p_STATUS,
            DateTime? p_DATAWER,
            Int64? p_IDDZIENNIKAZGLOSZEN,
            Int64? p_IDREKZRODLOWEGO)
        {
            // Each assignment copies its argument straight into the matching field, in declaration
            // order.
            _IDPOWIATU = p_IDPOWIATU;
            _IDULICY = p_IDULICY;
            _IDMIEJSC = p_IDMIEJSC;
            _NAZWASKROCONAULICY = p_NAZWASKROCONAULICY;
            _NAZWAPELNAULICY = p_NAZWAPELNAULICY;
            _IDDOK = p_IDDOK;
            _CZYAKTYWNY = p_CZYAKTYWNY;
            _IDTRANS = p_IDTRANS;
            _STATUS = p_STATUS;
            _DATAWER = p_DATAWER;
            _IDDZIENNIKAZGLOSZEN = p_IDDZIENNIKAZGLOSZEN;
            _IDREKZRODLOWEGO = p_IDREKZRODLOWEGO;
        }
        #endregion
    }
}
