/*
 * Holds one DCPodmGrupOsoba record for a WCF data contract. It has five nullable long ids stored
 * alongside the status and dates passed to DcStan. The constructor sends the last four arguments
 * to DcStan and assigns the first five to private fields. Properties marked [DataMember] pass
 * values through unchanged, and a deserialized instance is filled through them without the
 * constructor running.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCPodmGrupOsoba : DcStan
    {
        #region Pola prywatne implementujące właściwości
        /// <summary>
        /// All five fields are long? and start null, which is also the default.
        /// </summary>
        private long? _IDPOWIATU = null;
        private long? _IDPODMGRUPOSOBY = null;
        private long? _IDPODMGRUP = null;
        private long? _IDPODMIOTUEW = null;
        /// <summary>
        /// Stored as a raw long?, so any integer or null is kept unchanged; no set of allowed
        /// values is enforced.
        /// </summary>
        private long? _RODZPODMIOTUEW = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości
        /// <summary>
        /// The accessors read and write the field directly, with no validation.
        /// </summary>
        [DataMember]
        public long? IDPOWIATU
        {
            get
            {
                return _IDPOWIATU;
            }
            set
            {
                _IDPOWIATU = value;
            }
        }

        [DataMember]
        public long? IDPODMGRUPOSOBY
        {
            get
            {
                return _IDPODMGRUPOSOBY;
            }
            set
            {
                _IDPODMGRUPOSOBY = value;
            }
        }

        [DataMember]
        public long? IDPODMGRUP
        {
            get
            {
                return _IDPODMGRUP;
            }
            set
            {
                _IDPODMGRUP = value;
            }
        }

        [DataMember]
        public long? IDPODMIOTUEW
        {
            get
            {
                return _IDPODMIOTUEW;
            }
            set
            {
                _IDPODMIOTUEW = value;
            }
        }

        [DataMember]
        public long? RODZPODMIOTUEW
        {
            get
            {
                return _RODZPODMIOTUEW;
            }
            set
            {
                _RODZPODMIOTUEW = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// The first five parameters are all long?. Passing p_IDPODMGRUP and p_IDPODMIOTUEW in each
        /// other's places compiles and silently exchanges those two stored ids.
        /// </summary>
        public DCPodmGrupOsoba(long? p_IDPOWIATU, 
                               long? p_IDPODMGRUPOSOBY,
                               long? p_IDPODMGRUP, 
                               long? p_IDPODMIOTUEW, 
                               long? p_RODZPODMIOTUEW, 
                               EStatusObiektu? p_STATUS, 
                               DateTime? p_DTATAUTW, 
                               DateTime? p_DATAWER, 
                               DateTime? p_DATAARCH)
            : base(p_STATUS, p_DTATAUTW, p_DATAWER, p_DATAARCH) //from DcStan
        {
            _IDPOWIATU = p_IDPOWIATU;
            _IDPODMGRUPOSOBY = p_IDPODMGRUPOSOBY;
            _IDPODMGRUP = p_IDPODMGRUP;
            _IDPODMIOTUEW = p_IDPODMIOTUEW;
            _RODZPODMIOTUEW = p_RODZPODMIOTUEW;
        }
    }
}
