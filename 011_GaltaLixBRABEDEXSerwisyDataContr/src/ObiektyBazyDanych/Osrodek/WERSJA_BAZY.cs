/*
 * Holds one record of a long ID and two strings, each behind a get/set property marked DataMember
 * for the data contract serializer; unset strings read as null.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Osrodek
{
    [System.Runtime.Serialization.DataContractAttribute]
    public partial class WERSJA_BAZY
    {
        private long _ID;
        /// <summary>
        /// NUMER_WERSJI is a string, so ordering these values as text differs from numeric
        /// ordering: "10" sorts before "9".
        /// </summary>
        private string _NUMER_WERSJI;
        private string _OPIS_WERSJI;
                
        #region Właściwości (Properties)
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NUMER_WERSJI
        {
            get
            {
                return this._NUMER_WERSJI;
            }
            set
            {
                this._NUMER_WERSJI = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OPIS_WERSJI
        {
            get
            {
                return this._OPIS_WERSJI;
            }
            set
            {
                this._OPIS_WERSJI = value;
            }
        }
        #endregion
    }
}
