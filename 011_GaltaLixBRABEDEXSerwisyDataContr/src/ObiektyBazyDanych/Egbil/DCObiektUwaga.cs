/*
 * Holds one DCObiektUwaga record for transfer through a WCF data contract. It has seven nullable
 * values in private fields, exposed as read-write [DataMember] properties, and inherits the status
 * and date values passed to DcStan. The constructor hands the status and three dates to the DcStan
 * constructor, then fills its own fields. DataContractSerializer does not run constructors when it
 * rebuilds an object, so a deserialized instance gets these values only through the property
 * setters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCObiektUwaga : DcStan
    {
        #region Pola prywatne implementujące właściwości

        /// <summary>
        /// Each initializer repeats the default for a nullable or reference field. Null means no
        /// value was given, which is distinct from 0 or an empty string.
        /// </summary>
        private long? _IDOBIEKTYUWAGI = null;
        private long? _IDOBIEKTU = null;
        private EKlasaObiektu? _KlasaObiektu = null;
        private String _UWAGI = null;
        private long? _IDRODZUWAG = null;
        private long? _IDPOWIATU = null;
        /// <summary>
        /// The type is Int32?, so any integer or null is stored as given; nothing here limits it to
        /// particular values.
        /// </summary>
        private Int32? _CZYUWAGAKLUCZOWA = null;

        #endregion Pola prywatne implementujące właściwości
        #region Właściwości

        /// <summary>
        /// The getter and setter pass the field through unchanged, with no validation. Without an
        /// explicit Order, DataContractSerializer writes base-class members first and then these
        /// members alphabetically, not in declaration order.
        /// </summary>
        [DataMember]
        public long? IDOBIEKTYUWAGI
        {
            get
            {
                return _IDOBIEKTYUWAGI;
            }
            set
            {
                _IDOBIEKTYUWAGI = value;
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
        public EKlasaObiektu? KlasaObiektu
        {
            get
            {
                return _KlasaObiektu;
            }
            set
            {
                _KlasaObiektu = value;
            }
        }

        [DataMember]
        public String UWAGI
        {
            get
            {
                return _UWAGI;
            }
            set
            {
                _UWAGI = value;
            }
        }

        [DataMember]
        public long? IDRODZUWAG
        {
            get
            {
                return _IDRODZUWAG;
            }
            set
            {
                _IDRODZUWAG = value;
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

        [DataMember]
        public Int32? CZYUWAGAKLUCZOWA
        {
            get
            {
                return _CZYUWAGAKLUCZOWA;
            }
            set
            {
                _CZYUWAGAKLUCZOWA = value;
            }
        }
        #endregion Właściwości

        /// <summary>
        /// The type's own seven values come first and the four DcStan values last. Several
        /// neighbouring parameters are long?, so swapping two of them, for example p_IDOBIEKTU and
        /// p_IDRODZUWAG, still compiles and silently stores each value in the other's field.
        /// </summary>
        public DCObiektUwaga(long? p_IDOBIEKTYUWAGI, long? p_IDOBIEKTU, EKlasaObiektu? p_KlasaObiektu, String p_UWAGI,
                        long? p_IDRODZUWAG, long? p_IDPOWIATU, Int32? p_CZYUWAGAKLUCZOWA, EStatusObiektu? p_status,
                        DateTime? p_dataUtw, DateTime? p_dataWer, DateTime? p_dataArch)
                : base(p_status, p_dataUtw, p_dataWer, p_dataArch) //from DcStan
        {

            _IDOBIEKTYUWAGI = p_IDOBIEKTYUWAGI;
            _IDOBIEKTU = p_IDOBIEKTU;
            _KlasaObiektu = p_KlasaObiektu;
            _UWAGI = p_UWAGI;
            _IDRODZUWAG = p_IDRODZUWAG;
            _IDPOWIATU = p_IDPOWIATU;
            _CZYUWAGAKLUCZOWA = p_CZYUWAGAKLUCZOWA;
        }
    }
}
