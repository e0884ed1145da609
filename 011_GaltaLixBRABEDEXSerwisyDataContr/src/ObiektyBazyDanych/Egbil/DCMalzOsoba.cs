/*
 * Holds one DCMalzOsoba record as a WCF data contract derived from DcStan. Its five own long?
 * values are copied unchecked from the constructor, and the status and dates go to the base.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// 
    /// Klasa okrelająca dane o maonkach
    /// 
    /// </summary>
    [DataContract]
    public class DCMalzOsoba : DcStan
    {
        private long? _IDPOWIATU;

        [DataMember]
        public long? IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }

        private long? _IDMALZOSOBY;

        [DataMember]
        public long? IDMALZOSOBY
        {
            get { return _IDMALZOSOBY; }
            set { _IDMALZOSOBY = value; }
        }

        private long? _IDMALZ;

        [DataMember]
        public long? IDMALZ
        {
            get { return _IDMALZ; }
            set { _IDMALZ = value; }
        }

        private long? _IDOSOBYFIZ;

        [DataMember]
        public long? IDOSOBYFIZ
        {
            get { return _IDOSOBYFIZ; }
            set { _IDOSOBYFIZ = value; }
        }

        /// <summary>
        /// PLEC is a long? like the ids. The contract imposes no set of allowed values on it.
        /// </summary>
        private long? _PLEC;

        [DataMember]
        public long? PLEC
        {
            get { return _PLEC; }
            set { _PLEC = value; }
        }

        /// <summary>
        /// DCLokalPomPrzyn shares the DcStan base, but this constructor puts its own five long? ids
        /// first and the status and dates last. Swapping any of those ids is not caught at compile
        /// time.
        /// </summary>
        public DCMalzOsoba(
                            long? p_IDPOWIATU,
                            long? p_IDMALZOSOBY,
                            long? p_IDMALZ,
                            long? p_IDOSOBYFIZ,
                            long? p_PLEC,
                            EStatusObiektu? p_STATUS,
                            DateTime? p_DTATAUTW,
                            DateTime? p_DATAWER,
                            DateTime? p_DATAARCH)
            : base(p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH)
        {
            _IDPOWIATU = p_IDPOWIATU;
            _IDMALZOSOBY = p_IDMALZOSOBY;
            _IDMALZ = p_IDMALZ;
            _IDOSOBYFIZ = p_IDOSOBYFIZ;
            _PLEC = p_PLEC;
        }
    }
}
