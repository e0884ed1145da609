/*
 * Holds one record of eight fields, two long, one int and five string, each exposed through a
 * get/set property marked DataMember, so the data contract serializer sends all of them under the
 * property names in alphabetical order. Setters store values as given, and strings left unset
 * travel as null.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class S_KLASYOBIEKTOW
    {
        private long _IDKLASYOBIEKTOW;
        private string _KODOBIEKTU;
        private string _NAZWAOBIEKTU;
        /// <summary>
        /// TABELAGLOWNA, POLEGEOMETRII and KLUCZGLOWNY are free text; this class does not check
        /// that they name anything that exists, and any of them may be null or empty.
        /// </summary>
        private string _TABELAGLOWNA;
        /// <summary>
        /// CZYAKTYWNY is an int, so any 32-bit value is accepted; S_ASORTROBGEOD,
        /// S_MATERIALYWYDAWANE and S_TRYBYROBGEOD declare it the same way.
        /// </summary>
        private int _CZYAKTYWNY;
        private string _POLEGEOMETRII;
        private string _KLUCZGLOWNY;
        /// <summary>
        /// TYPOBIEKTU is a bare long with no enumeration or range tied to it here.
        /// </summary>
        private long _TYPOBIEKTU;
                
        #region Właściwości (Properties)
        /// <summary>
        /// With no Order set, CZYAKTYWNY is written first and TYPOBIEKTU last, whatever the
        /// declaration order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDKLASYOBIEKTOW
        {
            get
            {
                return this._IDKLASYOBIEKTOW;
            }
            set
            {
                this._IDKLASYOBIEKTOW = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KODOBIEKTU
        {
            get
            {
                return this._KODOBIEKTU;
            }
            set
            {
                this._KODOBIEKTU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAZWAOBIEKTU
        {
            get
            {
                return this._NAZWAOBIEKTU;
            }
            set
            {
                this._NAZWAOBIEKTU = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TABELAGLOWNA
        {
            get
            {
                return this._TABELAGLOWNA;
            }
            set
            {
                this._TABELAGLOWNA = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CZYAKTYWNY
        {
            get
            {
                return this._CZYAKTYWNY;
            }
            set
            {
                this._CZYAKTYWNY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string POLEGEOMETRII
        {
            get
            {
                return this._POLEGEOMETRII;
            }
            set
            {
                this._POLEGEOMETRII = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KLUCZGLOWNY
        {
            get
            {
                return this._KLUCZGLOWNY;
            }
            set
            {
                this._KLUCZGLOWNY = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TYPOBIEKTU
        {
            get
            {
                return this._TYPOBIEKTU;
            }
            set
            {
                this._TYPOBIEKTU = value;
            }
        }

        #endregion
    }
}
