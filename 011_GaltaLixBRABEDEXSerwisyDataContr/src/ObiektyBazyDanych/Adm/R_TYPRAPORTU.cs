/*
 * Describes one report type as IDTYPRAPORTU, NAZWA, PRIORYTET and CZYAKTYWNY, carried as a data
 * contract whose setters fill it on deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_TYPRAPORTU
    {
        #region "private variables"

        private long _IDTYPRAPORTU;
        private string _NAZWA;
        private long _PRIORYTET;
        /// <summary>
        /// CZYAKTYWNY is an Int32 here, while PRIORYTET is a long.
        /// </summary>
        private Int32 _CZYAKTYWNY;
        #endregion

        #region "public properties"

        /// <summary>
        /// Members are written alphabetically: CZYAKTYWNY, IDTYPRAPORTU, NAZWA, PRIORYTET.
        /// </summary>
        [DataMember]
        public long IDTYPRAPORTU
        {
            get { return _IDTYPRAPORTU; }
            set { _IDTYPRAPORTU = value; }
        }
        [DataMember]
        public string NAZWA
        {
            get { return _NAZWA; }
            set { _NAZWA = value; }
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
        /// Numbers start at 0 and NAZWA at null.
        /// </summary>
        public R_TYPRAPORTU()
        {

        }

        #endregion
    }
}
