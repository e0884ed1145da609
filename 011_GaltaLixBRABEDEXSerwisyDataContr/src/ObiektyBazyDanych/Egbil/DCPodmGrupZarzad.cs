/*
 * Holds one DCPodmGrupZarzad record for a WCF data contract. Its layout matches DCPodmGrupOsoba
 * except that the second id is IDPODMGRUPZARZAD. The constructor gives status and three dates to
 * DcStan and stores five nullable long ids in private fields. Those fields are exposed unchanged
 * through read-write [DataMember] properties, which are what deserialization uses to set them.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCPodmGrupZarzad : DcStan
    {
    #region Pola prywatne implementujące właściwości
        /// <summary>
        /// Each field defaults to null, so an omitted value stays null rather than becoming 0.
        /// </summary>
        private long? _IDPOWIATU = null;
        private long? _IDPODMGRUPZARZAD = null;
        private long? _IDPODMGRUP = null;
        private long? _IDPODMIOTUEW = null;
        private long? _RODZPODMIOTUEW = null;
    #endregion Pola prywatne implementujące właściwości

    #region Właściwości
        /// <summary>
        /// The getter and setter access the field directly, so any long or null is accepted.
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
        public long? IDPODMGRUPZARZAD
        {
            get
            {
                return _IDPODMGRUPZARZAD;
            }
            set
            {
                _IDPODMGRUPZARZAD = value;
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
        /// Five long? ids come first and the four DcStan values last. Any two ids can be swapped at
        /// a call site without a compile error, so positional order must match this list.
        /// </summary>
        public DCPodmGrupZarzad(long? p_IDPOWIATU, 
                                long? p_IDPODMGRUPZARZAD,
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
            _IDPODMGRUPZARZAD = p_IDPODMGRUPZARZAD;
            _IDPODMGRUP = p_IDPODMGRUP;
            _IDPODMIOTUEW = p_IDPODMIOTUEW;
            _RODZPODMIOTUEW = p_RODZPODMIOTUEW;
        }
    }

}
