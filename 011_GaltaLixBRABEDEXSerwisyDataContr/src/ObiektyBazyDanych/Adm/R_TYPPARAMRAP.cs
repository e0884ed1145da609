/*
 * Describes one parameter kind as IDTYPPARAMRAP, NAZWA, OPIS, a numeric TYPDANYCH, PRIORYTET and
 * an Int32 CZYAKTYWNY, carried as a data contract and filled through the setters on
 * deserialization. The longs default to 0 when omitted.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_TYPPARAMRAP
    {
        #region "private variables"

        private long _IDTYPPARAMRAP;
        private string _NAZWA;
        private string _OPIS;
        /// <summary>
        /// TYPDANYCH is a plain long, so a value not set by the caller is sent as 0.
        /// </summary>
        private long _TYPDANYCH;
        private long _PRIORYTET;
        private Int32 _CZYAKTYWNY;
        #endregion

        #region "public properties"

        /// <summary>
        /// The alphabetical order on the wire is CZYAKTYWNY, IDTYPPARAMRAP, NAZWA, OPIS, PRIORYTET,
        /// TYPDANYCH.
        /// </summary>
        [DataMember]
        public long IDTYPPARAMRAP
        {
            get { return _IDTYPPARAMRAP; }
            set { _IDTYPPARAMRAP = value; }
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
        public long TYPDANYCH
        {
            get { return _TYPDANYCH; }
            set { _TYPDANYCH = value; }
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
        /// Fields keep their defaults until a setter runs.
        /// </summary>
        public R_TYPPARAMRAP()
        {

        }

        #endregion
    }
}
