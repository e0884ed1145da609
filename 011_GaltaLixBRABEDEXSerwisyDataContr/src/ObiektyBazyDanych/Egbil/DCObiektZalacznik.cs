/*
 * Holds one DCObiektZalacznik record for a WCF data contract. It has six nullable values in
 * private fields behind read-write [DataMember] properties, plus the status and dates forwarded to
 * DcStan. The constructor runs the DcStan constructor first and then copies each argument into its
 * field. Deserialization bypasses the constructor and sets the values through the properties.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCObiektZalacznik : DcStan
    {
        #region Pola prywatne implementujące właściwości

        private long? _IDOBIEKTYZALACZNIKI = null;
        private long? _IDOBIEKTU = null;
        /// <summary>
        /// Carries only an id, with the same name as DCPlikZalacznik.IDPLIKUZALACZNIKA; nothing in
        /// either class checks that the two match.
        /// </summary>
        private long? _IDPLIKUZALACZNIKA = null;
        private long? _IDKATEGORIIZAL = null;
        /// <summary>
        /// Stored as any text or null; no length or content check is made.
        /// </summary>
        private String _OPIS = null;
        private long? _IDPOWIATU = null;

        #endregion Pola prywatne implementujące właściwości

        #region Właściwości

        /// <summary>
        /// Each property here is a plain pass-through, so a value set on the property is exactly
        /// what is serialized.
        /// </summary>
        [DataMember]
        public long? IDOBIEKTYZALACZNIKI
        {
            get
            {
                return _IDOBIEKTYZALACZNIKI;
            }
            set
            {
                _IDOBIEKTYZALACZNIKI = value;
            }
        }

        [DataMember]
        public long? IDOBIEKTU
        {
            get
            {
                return _IDOBIEKTU;
            }
            set
            {
                _IDOBIEKTU = value;
            }
        }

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
        public long? IDKATEGORIIZAL
        {
            get
            {
                return _IDKATEGORIIZAL;
            }
            set
            {
                _IDKATEGORIIZAL = value;
            }
        }

        [DataMember]
        public String OPIS
        {
            get
            {
                return _OPIS;
            }
            set
            {
                _OPIS = value;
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
        /// Four long? parameters sit next to each other. Passing p_IDKATEGORIIZAL where
        /// p_IDPLIKUZALACZNIKA belongs compiles without warning and swaps the two stored ids.
        /// </summary>
        public DCObiektZalacznik(long? p_IDOBIEKTYZALACZNIKI, long? p_IDOBIEKTU, long? p_IDPLIKUZALACZNIKA,
             long? p_IDKATEGORIIZAL, String p_OPIS, long? p_IDPOWIATU, EStatusObiektu? p_status, DateTime? p_dataUtw, DateTime? p_dataWer, DateTime? p_dataArch)
            : base(p_status, p_dataUtw, p_dataWer, p_dataArch) //from DcStan
        {
            _IDOBIEKTYZALACZNIKI = p_IDOBIEKTYZALACZNIKI;
            _IDOBIEKTU = p_IDOBIEKTU;
            _IDPLIKUZALACZNIKA = p_IDPLIKUZALACZNIKA;
            _IDKATEGORIIZAL = p_IDKATEGORIIZAL;
            _OPIS = p_OPIS;
            _IDPOWIATU = p_IDPOWIATU;
        }
    }

}
