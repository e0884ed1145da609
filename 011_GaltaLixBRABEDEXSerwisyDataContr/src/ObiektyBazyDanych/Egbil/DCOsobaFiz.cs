/*
 * Holds one DCOsobaFiz record for a WCF data contract. It stores thirteen nullable values on top
 * of the id, status and date members of DcObiektOpisowy. The constructor passes seven trailing
 * arguments to the DcObiektOpisowy constructor, then copies the first thirteen into private
 * fields. Each field is exposed through a read-write [DataMember] property that neither validates
 * nor transforms the value. Deserialization bypasses the constructor and fills the object through
 * those setters.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    [DataContract]
    public class DCOsobaFiz : DcObiektOpisowy
    {
        #region Pola prywatne implementujące właściwości
        /// <summary>
        /// Every field starts null, so a caller that passes null, or a serialized message that
        /// omits a member, leaves the property null.
        /// </summary>
        private long? _IDSTATUSUOSOBY = null;
        /// <summary>
        /// Typed long? rather than an enum, so any 64-bit integer or null is stored unchanged.
        /// </summary>
        private long? _PLEC = null;
        /// <summary>
        /// Text fields such as this one are held as String, with no format, length or digit check
        /// anywhere in the class. A value with leading zeros therefore keeps them exactly as
        /// passed.
        /// </summary>
        private String _PESEL = null;
        private String _NIP = null;
        private String _NAZWISKO = null;
        private String _IMIE = null;
        private String _IMIEDRUGIE = null;
        private String _IMIEOJCA = null;
        private String _IMIEMATKI = null;
        private long? _IDOBYWATELSTWA = null;
        private String _DOKTOZSAMOSCI = null;
        /// <summary>
        /// IDOPERATORAZMIANY and IDOPERATORAARCHIWIZACJI are plain ids set by the caller; nothing
        /// here fills them automatically on change or archiving.
        /// </summary>
        private long? _IDOPERATORAZMIANY = null;
        private long? _IDOPERATORAARCHIWIZACJI = null;
        #endregion Pola prywatne implementujące właściwości

        #region Właściwości
        /// <summary>
        /// Each property below repeats the same pattern: the getter returns the field and the
        /// setter overwrites it.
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
        public long? PLEC
        {
            get
            {
                return _PLEC;
            }
            set
            {
                _PLEC = value;
            }
        }

        /// <summary>
        /// The value is passed through as text and serialized exactly as set.
        /// </summary>
        [DataMember]
        public String PESEL
        {
            get
            {
                return _PESEL;
            }
            set
            {
                _PESEL = value;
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
        public String NAZWISKO
        {
            get
            {
                return _NAZWISKO;
            }
            set
            {
                _NAZWISKO = value;
            }
        }

        [DataMember]
        public String IMIE
        {
            get
            {
                return _IMIE;
            }
            set
            {
                _IMIE = value;
            }
        }

        [DataMember]
        public String IMIEDRUGIE
        {
            get
            {
                return _IMIEDRUGIE;
            }
            set
            {
                _IMIEDRUGIE = value;
            }
        }

        [DataMember]
        public String IMIEOJCA
        {
            get
            {
                return _IMIEOJCA;
            }
            set
            {
                _IMIEOJCA = value;
            }
        }

        [DataMember]
        public String IMIEMATKI
        {
            get
            {
                return _IMIEMATKI;
            }
            set
            {
                _IMIEMATKI = value;
            }
        }

        [DataMember]
        public long? IDOBYWATELSTWA
        {
            get
            {
                return _IDOBYWATELSTWA;
            }
            set
            {
                _IDOBYWATELSTWA = value;
            }
        }

        [DataMember]
        public String DOKTOZSAMOSCI
        {
            get
            {
                return _DOKTOZSAMOSCI;
            }
            set
            {
                _DOKTOZSAMOSCI = value;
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
        /// The own values come first, including seven consecutive String parameters from p_PESEL to
        /// p_IMIEMATKI, and then the seven DcObiektOpisowy values. Swapping, for example, p_IMIE
        /// and p_NAZWISKO at a call site compiles and stores each value in the other's field, so
        /// callers must follow this exact order.
        /// </summary>
        public DCOsobaFiz(long? p_IDSTATUSUOSOBY, 
                          long? p_PLEC, 
                          String p_PESEL, 
                          String p_NIP, 
                          String p_NAZWISKO, 
                          String p_IMIE, 
                          String p_IMIEDRUGIE, 
                          String p_IMIEOJCA,
                          String p_IMIEMATKI, 
                          long? p_IDOBYWATELSTWA, 
                          String p_DOKTOZSAMOSCI, 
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
            // These assignments run after the DcObiektOpisowy constructor has completed.
            _IDSTATUSUOSOBY = p_IDSTATUSUOSOBY;
            _PLEC = p_PLEC;
            _PESEL = p_PESEL;
            _NIP = p_NIP;
            _NAZWISKO = p_NAZWISKO;
            _IMIE = p_IMIE;
            _IMIEDRUGIE = p_IMIEDRUGIE;
            _IMIEOJCA = p_IMIEOJCA;
            _IMIEMATKI = p_IMIEMATKI;
            _IDOBYWATELSTWA = p_IDOBYWATELSTWA;
            _DOKTOZSAMOSCI = p_DOKTOZSAMOSCI;
            _IDOPERATORAZMIANY = p_IDOPERATORAZMIANY;
            _IDOPERATORAARCHIWIZACJI = p_IDOPERATORAARCHIWIZACJI;
        }
    }

}
