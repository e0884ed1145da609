/*
 * Holds one record of a long identifier and eleven strings, each behind a get/set property that
 * stores and returns its field unchanged and is marked DataMember, so the data contract serializer
 * sends all twelve under their property names in alphabetical order. No setter checks format or
 * length, and every string member starts as null until set.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class ZGLASZAJACY
    {
        /// <summary>
        /// IDZGLASZAJACEGO is a long, matching the member of the same name in ROBOTYGEODPLIKI, so
        /// values copy between them without conversion.
        /// </summary>
        private long _IDZGLASZAJACEGO;
        private string _KOD;
        private string _NAZWA;
        private string _IMIE;
        private string _MIEJSCOWOSC;
        /// <summary>
        /// NUMERDOMU and NUMERLOKALU hold any text and may be null or empty, independently of ULICA
        /// and MIEJSCOWOSC.
        /// </summary>
        private string _NUMERDOMU;
        private string _NUMERLOKALU;
        /// <summary>
        /// KODPOCZTOWY is text, so its separator and any leading zero survive as given; nothing
        /// here normalises it.
        /// </summary>
        private string _KODPOCZTOWY;
        /// <summary>
        /// NIP and REGON are strings, so a value such as 0123456789 keeps its leading zero, which a
        /// numeric type would drop; no checksum or length test runs here.
        /// </summary>
        private string _NIP;
        private string _REGON;
        private string _ULICA;
        private string _NRUPRAWNIEN;

        #region Właściwości (Properties)

        /// <summary>
        /// With no Order set, IDZGLASZAJACEGO is written first and ULICA last, so NRUPRAWNIEN,
        /// though declared last, lands between NIP and NUMERDOMU.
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
        public string KOD
        {
            get
            {
                return this._KOD;
            }
            set
            {
                this._KOD = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAZWA
        {
            get
            {
                return this._NAZWA;
            }
            set
            {
                this._NAZWA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMIE
        {
            get
            {
                return this._IMIE;
            }
            set
            {
                this._IMIE = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MIEJSCOWOSC
        {
            get
            {
                return this._MIEJSCOWOSC;
            }
            set
            {
                this._MIEJSCOWOSC = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUMERDOMU
        {
            get
            {
                return this._NUMERDOMU;
            }
            set
            {
                this._NUMERDOMU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUMERLOKALU
        {
            get
            {
                return this._NUMERLOKALU;
            }
            set
            {
                this._NUMERLOKALU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KODPOCZTOWY
        {
            get
            {
                return this._KODPOCZTOWY;
            }
            set
            {
                this._KODPOCZTOWY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NIP
        {
            get
            {
                return this._NIP;
            }
            set
            {
                this._NIP = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string REGON
        {
            get
            {
                return this._REGON;
            }
            set
            {
                this._REGON = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ULICA
        {
            get
            {
                return this._ULICA;
            }
            set
            {
                this._ULICA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NRUPRAWNIEN
        {
            get
            {
                return this._NRUPRAWNIEN;
            }
            set
            {
                this._NRUPRAWNIEN = value;
            }
        }
        #endregion
    }
}
