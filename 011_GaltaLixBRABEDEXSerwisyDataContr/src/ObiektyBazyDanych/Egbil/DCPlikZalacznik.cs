/*
 * Holds one DCPlikZalacznik record with four nullable values for a WCF data contract. The values
 * are kept in private fields and exposed as read-write [DataMember] properties.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// This class has no base class, so unlike the other records here it carries no status or date
    /// members.
    /// </summary>
    [DataContract]
    public class DCPlikZalacznik
    {
        #region Pola prywatne implementujące właściwości

        private long? _IDPLIKUZALACZNIKA = null;
        private String _NAZWAPLIKU = null;
        /// <summary>
        /// Held as an opaque String; the class does not compute or check it.
        /// </summary>
        private String _HASH = null;
        private long? _IDPOWIATU = null;

        #endregion Pola prywatne implementujące właściwości

        #region Właściwości

        [DataMember]
        public long? IDPLIKUZALACZNIKA
        {
            get
            {
                return _IDPLIKUZALACZNIKA;
            }
            set
            {
                _IDPLIKUZALACZNIKA = value;
            }
        }

        [DataMember]
        public String NAZWAPLIKU
        {
            get
            {
                return _NAZWAPLIKU;
            }
            set
            {
                _NAZWAPLIKU = value;
            }
        }

        [DataMember]
        public String HASH
        {
            get
            {
                return _HASH;
            }
            set
            {
                _HASH = value;
            }
        }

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

        #endregion Właściwości

        /// <summary>
        /// Because the constructor is private, only code inside this class can call it.
        /// DataContractSerializer still creates instances during deserialization without calling
        /// any constructor and then sets the four properties.
        /// </summary>
        private DCPlikZalacznik(long? p_IDPLIKUZALACZNIKA, String p_NAZWAPLIKU, String p_HASH , long? p_IDPOWIATU)
        {
            _IDPLIKUZALACZNIKA = p_IDPLIKUZALACZNIKA;
            _NAZWAPLIKU = p_NAZWAPLIKU;
            _HASH = p_HASH;
            _IDPOWIATU = p_IDPOWIATU;
        }

    }

}
