/*
 * Describes one list entry as IDTYPPARAMLISTA, IDTYPPARAMRAP, IDPOWIATU, NAZWA, PRIORYTET,
 * CZYAKTYWNY and CZYMOZNAZMIENIC, carried as a data contract and filled through the setters. All
 * numbers are non-nullable and default to 0.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public  class R_TYPPARAMLISTA
    {
        #region "private variables"

        private long _IDTYPPARAMLISTA;
        private long _IDTYPPARAMRAP;
        private long _IDPOWIATU;
        private string _NAZWA;
        private long _PRIORYTET;
        /// <summary>
        /// In this class CZYAKTYWNY is a long, while in R_GRUPYPARAMRAP, R_TYPRAPORTU and the other
        /// report classes it is an Int32. Code copying it between them must convert, and narrowing
        /// fails above 2147483647.
        /// </summary>
        private long _CZYAKTYWNY;
        private Int32 _CZYMOZNAZMIENIC;
        #endregion

        #region "public properties"

        /// <summary>
        /// Members are written alphabetically: CZYAKTYWNY, CZYMOZNAZMIENIC, IDPOWIATU,
        /// IDTYPPARAMLISTA, IDTYPPARAMRAP, NAZWA, PRIORYTET.
        /// </summary>
        [DataMember]
        public long IDTYPPARAMLISTA
        {
            get { return _IDTYPPARAMLISTA; }
            set { _IDTYPPARAMLISTA = value; }
        }
        [DataMember]
        public long IDTYPPARAMRAP
        {
            get { return _IDTYPPARAMRAP; }
            set { _IDTYPPARAMRAP = value; }
        }
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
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
        public long CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }
        [DataMember]
        public Int32 CZYMOZNAZMIENIC
        {
            get { return _CZYMOZNAZMIENIC; }
            set { _CZYMOZNAZMIENIC = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// An empty constructor leaves NAZWA null.
        /// </summary>
        public R_TYPPARAMLISTA()
        {

        }

        #endregion
    }
}
