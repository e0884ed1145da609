/*
 * Holds one record of twenty fields, twelve long, two int, two string and four DateTime, each
 * exposed through a get/set property that stores and returns its field unchanged. Every property
 * carries DataMember, so the data contract serializer sends all twenty, named after the properties
 * and written in alphabetical order. The four DateTime members are non-nullable, so an unset date
 * reads as DateTime.MinValue, while numeric members read as 0 and the two strings as null.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    using System;

    [System.Runtime.Serialization.DataContractAttribute]
    public partial class ROBOTYGEODPLIKI
    {
        private long _IDROBOTYGEODPLIKI;
        private long _IDOBIEKTU;
        private long _IDROBOTYGEOD;
        /// <summary>
        /// TYPPLIKU is a bare long; no enumeration or check here limits which values it may hold.
        /// </summary>
        private long _TYPPLIKU;
        /// <summary>
        /// NAZWAPLIKU is only text; no path or file handling happens in this class, and it may be
        /// null.
        /// </summary>
        private string _NAZWAPLIKU;
        private long _WYDANYPRZYJETY;
        /// <summary>
        /// STATUS (int) and STATUSPLIKU (long) are two independent members; setting one never
        /// changes the other.
        /// </summary>
        private int _STATUS;
        private long _IDOPERATORA;
        private long _IDZGLASZAJACEGO;
        private long _STATUSPLIKU;
        /// <summary>
        /// KOLEJNY is stored as given; nothing here assigns or increments it.
        /// </summary>
        private long _KOLEJNY;
        private long _IDTRANS;
        /// <summary>
        /// None of the four dates is nullable, so a DATAARCH or DATAPRZEKAZANIA that was never set
        /// can only be recognised as DateTime.MinValue.
        /// </summary>
        private System.DateTime _DATAUTW;
        private System.DateTime _DATAWER;
        private System.DateTime _DATAARCH;
        private System.DateTime _DATAPRZEKAZANIA;
        /// <summary>
        /// CZYWYDANYZMPD is an int, so any 32-bit value is accepted, not just two states.
        /// </summary>
        private int _CZYWYDANYZMPD;
        private long _IDDZIENNIKAZGLOSZEN;
        private string _OPIS;
        private long _IDPOWIATU;

        #region Właściwości (Properties)
        /// <summary>
        /// Without Name or Order on the attributes, element names equal property names and members
        /// go out alphabetically, for example CZYWYDANYZMPD first and WYDANYPRZYJETY last.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDROBOTYGEODPLIKI
        {
            get
            {
                return this._IDROBOTYGEODPLIKI;
            }
            // Like every setter here, this one accepts any value, including 0 or a negative
            // number, with no check.
            set
            {
                this._IDROBOTYGEODPLIKI = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOBIEKTU
        {
            get
            {
                return this._IDOBIEKTU;
            }
            set
            {
                this._IDOBIEKTU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDROBOTYGEOD
        {
            get
            {
                return this._IDROBOTYGEOD;
            }
            set
            {
                this._IDROBOTYGEOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TYPPLIKU
        {
            get
            {
                return this._TYPPLIKU;
            }
            set
            {
                this._TYPPLIKU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAZWAPLIKU
        {
            get
            {
                return this._NAZWAPLIKU;
            }
            set
            {
                this._NAZWAPLIKU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long WYDANYPRZYJETY
        {
            get
            {
                return this._WYDANYPRZYJETY;
            }
            set
            {
                this._WYDANYPRZYJETY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int STATUS
        {
            get
            {
                return this._STATUS;
            }
            set
            {
                this._STATUS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDOPERATORA
        {
            get
            {
                return this._IDOPERATORA;
            }
            set
            {
                this._IDOPERATORA = value;
            }
        }

        /// <summary>
        /// IDZGLASZAJACEGO shares its name and long type with the key member of ZGLASZAJACY, so a
        /// value copies between them without conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDZGLASZAJACEGO
        {
            get
            {
                return this._IDZGLASZAJACEGO;
            }
            set
            {
                this._IDZGLASZAJACEGO = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long STATUSPLIKU
        {
            get
            {
                return this._STATUSPLIKU;
            }
            set
            {
                this._STATUSPLIKU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KOLEJNY
        {
            get
            {
                return this._KOLEJNY;
            }
            set
            {
                this._KOLEJNY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDTRANS
        {
            get
            {
                return this._IDTRANS;
            }
            set
            {
                this._IDTRANS = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAUTW
        {
            get
            {
                return this._DATAUTW;
            }
            // DATAUTW and DATAWER are set independently; nothing keeps DATAWER at or after
            // DATAUTW.
            set
            {
                this._DATAUTW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAWER
        {
            get
            {
                return this._DATAWER;
            }
            set
            {
                this._DATAWER = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAARCH
        {
            get
            {
                return this._DATAARCH;
            }
            set
            {
                this._DATAARCH = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DATAPRZEKAZANIA
        {
            get
            {
                return this._DATAPRZEKAZANIA;
            }
            set
            {
                this._DATAPRZEKAZANIA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CZYWYDANYZMPD
        {
            get
            {
                return this._CZYWYDANYZMPD;
            }
            set
            {
                this._CZYWYDANYZMPD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDDZIENNIKAZGLOSZEN
        {
            get
            {
                return this._IDDZIENNIKAZGLOSZEN;
            }
            set
            {
                this._IDDZIENNIKAZGLOSZEN = value;
            }
        }

        /// <summary>
        /// OPIS, like NAZWAPLIKU, has no length limit or null check in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPIS
        {
            get
            {
                return this._OPIS;
            }
            set
            {
                this._OPIS = value;
            }
        }

        /// <summary>
        /// IDPOWIATU is a long here as in ADRESY_RC, BUDYNKIUZBROJ and TRANSIMPORTU, so it can be
        /// copied between them without conversion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDPOWIATU
        {
            get
            {
                return this._IDPOWIATU;
            }
            set
            {
                this._IDPOWIATU = value;
            }
        }
        #endregion
    }
}
