/*
 * Holds one record of five fields, a long identifier, two strings, a long PRIORYTET and an int
 * CZYAKTYWNY, each behind a get/set property marked DataMember, so the data contract serializer
 * sends all five under their property names in alphabetical order.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class S_MATERIALYWYDAWANE
    {
        private long _IDMATERIALYWYD;
        /// <summary>
        /// KOD is a plain string with no uniqueness or format check here; two records may share a
        /// code and either may be null.
        /// </summary>
        private string _KOD;
        private string _OPIS;
        /// <summary>
        /// PRIORYTET has no bounds, and 0 is both its unset value and a valid value, so the two
        /// cannot be told apart.
        /// </summary>
        private long _PRIORYTET;
        private int _CZYAKTYWNY;

        #region Właściwości (Properties)
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDMATERIALYWYD
        {
            get
            {
                return this._IDMATERIALYWYD;
            }
            set
            {
                this._IDMATERIALYWYD = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public long PRIORYTET
        {
            get
            {
                return this._PRIORYTET;
            }
            set
            {
                this._PRIORYTET = value;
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
        #endregion
    }
}
