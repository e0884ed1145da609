/*
 * Holds one DCPodmGrup record for a WCF data contract. It has eight nullable values on top of the
 * id, status and date members of DcObiektOpisowy. The constructor forwards seven trailing
 * arguments to the DcObiektOpisowy constructor and then copies the first eight into private
 * fields. The read-write [DataMember] properties pass values through with no checks, and
 * deserialization fills them through the setters rather than the constructor.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCPodmGrup : DcObiektOpisowy
    {
        #region Pola prywatne implementujące właściwości

        /// <summary>
        /// Every field starts null, which is also the default; null stays distinct from 0 or an
        /// empty string.
        /// </summary>
        private long? _IDSTATUSUOSOBY = null;
        private String _KLUCZPODMGRUP = null;
        private String _SKROTNAZWY = null;
        private String _NAZWA = null;
        /// <summary>
        /// REGON and NIP are plain strings here, so any text is accepted and kept as given,
        /// including leading zeros.
        /// </summary>
        private String _REGON = null;
        private String _NIP = null;
        /// <summary>
        /// These operator ids are stored only as passed in; nothing in this class sets or changes
        /// them.
        /// </summary>
        private long? _IDOPERATORAZMIANY = null;
        private long? _IDOPERATORAARCHIWIZACJI = null;

        #endregion Pola prywatne implementujące właściwości

        #region Właściwości

        /// <summary>
        /// The getters return the fields and the setters overwrite them directly, so a later set
        /// replaces the constructor's value.
        /// </summary>
        [DataMember]
        public long? IDSTATUSUOSOBY
        {
            get
            {
                return _IDSTATUSUOSOBY;
            }
            set
            {
                _IDSTATUSUOSOBY = value;
            }
        }

        [DataMember]
        public String KLUCZPODMGRUP
        {
            get
            {
                return _KLUCZPODMGRUP;
            }
            set
            {
                _KLUCZPODMGRUP = value;
            }
        }

        [DataMember]
        public String SKROTNAZWY
        {
            get
            {
                return _SKROTNAZWY;
            }
            set
            {
                _SKROTNAZWY = value;
            }
        }

        [DataMember]
        public String NAZWA
        {
            get
            {
                return _NAZWA;
            }
            set
            {
                _NAZWA = value;
            }
        }

        [DataMember]
        public String REGON
        {
            get
            {
                return _REGON;
            }
            set
            {
                _REGON = value;
            }
        }

        [DataMember]
        public String NIP
        {
            get
            {
                return _NIP;
            }
            set
            {
                _NIP = value;
            }
        }

        [DataMember]
        public long? IDOPERATORAZMIANY
        {
            get
            {
                return _IDOPERATORAZMIANY;
            }
            set
            {
                _IDOPERATORAZMIANY = value;
            }
        }

        [DataMember]
        public long? IDOPERATORAARCHIWIZACJI
        {
            get
            {
                return _IDOPERATORAARCHIWIZACJI;
            }
            set
            {
                _IDOPERATORAARCHIWIZACJI = value;
            }
        }

        #endregion Właściwości
        /// <summary>
        /// There are five consecutive String parameters, p_KLUCZPODMGRUP through p_NIP. Exchanging
        /// p_REGON and p_NIP at a call site compiles and stores each in the other's property. The
        /// last seven parameters go to the base constructor in the same order as in DCOsobaFiz.
        /// </summary>
        public DCPodmGrup(long? p_IDSTATUSUOSOBY, 
                          String p_KLUCZPODMGRUP, 
                          String p_SKROTNAZWY, 
                          String p_NAZWA, 
                          String p_REGON, 
                          String p_NIP,
                          long? p_IDOPERATORAZMIANY, 
                          long? p_IDOPERATORAARCHIWIZACJI, 
                          long? p_IDPOWIATU, 
                          long? p_IDOBIEKTU, 
                          long? p_IDINSTANCJI, 
                          EStatusObiektu? p_STATUS, 
                          DateTime? p_DTATAUTW, 
                          DateTime? p_DATAWER,
                          DateTime? p_DATAARCH)
        : base(p_IDPOWIATU, 
              p_IDOBIEKTU, 
              p_IDINSTANCJI, 
              p_STATUS, 
              p_DTATAUTW, 
              p_DATAWER,
              p_DATAARCH) //from DcObiektOpisowy
        {
            // This body runs only after the base constructor has returned.
            _IDSTATUSUOSOBY = p_IDSTATUSUOSOBY;
            _KLUCZPODMGRUP = p_KLUCZPODMGRUP;
            _SKROTNAZWY = p_SKROTNAZWY;
            _NAZWA = p_NAZWA;
            _REGON = p_REGON;
            _NIP = p_NIP;
            _IDOPERATORAZMIANY = p_IDOPERATORAZMIANY;
            _IDOPERATORAARCHIWIZACJI = p_IDOPERATORAARCHIWIZACJI;
        }
    }

}
