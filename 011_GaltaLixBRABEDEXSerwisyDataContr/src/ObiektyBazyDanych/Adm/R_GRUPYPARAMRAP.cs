/*
 * Describes one group as IDGRUPYPARAMRAP, NAZWA, OPIS, PRIORYTET and CZYAKTYWNY, carried as a data
 * contract and filled through the setters on deserialization. Numeric members are non-nullable, so
 * an omitted one reads as 0.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_GRUPYPARAMRAP
    {
        #region "private variables"

        private long _IDGRUPYPARAMRAP;
        private string _NAZWA;
        private string _OPIS;
        private long _PRIORYTET;
        /// <summary>
        /// CZYAKTYWNY is an Int32 while the other numbers are long. A payload value above
        /// 2147483647 fails to read into it.
        /// </summary>
        private Int32 _CZYAKTYWNY;
        #endregion

        #region "public properties"

        /// <summary>
        /// The alphabetical order on the wire is CZYAKTYWNY, IDGRUPYPARAMRAP, NAZWA, OPIS,
        /// PRIORYTET.
        /// </summary>
        [DataMember]
        public long IDGRUPYPARAMRAP
        {
            get { return _IDGRUPYPARAMRAP; }
            set { _IDGRUPYPARAMRAP = value; }
        }
        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
        }
        [DataMember]
        public string OPIS
        {
            get { return _OPIS; }
            set { _OPIS = value; }
        }
        [DataMember]
        public long PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }
        [DataMember]
        public Int32 CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// The constructor sets nothing, so numbers start at 0 and strings at null.
        /// </summary>
        public R_GRUPYPARAMRAP()
        {

        }

        #endregion
    }
}
