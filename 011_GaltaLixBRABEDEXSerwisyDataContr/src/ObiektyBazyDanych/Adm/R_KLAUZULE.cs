/*
 * Holds one clause record: IDKLAUZULI, IDPOWIATU and NAZWA, five separate text members WIERSZ1 to
 * WIERSZ5, and five Int32 members. It is carried as a data contract whose setters fill it on
 * deserialization. Every numeric member is non-nullable and reads as 0 when unset, while each
 * string reads as null.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_KLAUZULE
    {
        #region "private variables"

        private long _IDKLAUZULI;
        private long _IDPOWIATU;
        private string _NAZWA;
        /// <summary>
        /// WIERSZ1 to WIERSZ5 are five independent strings rather than a collection. Text needing a
        /// sixth row has no member, and any row may be null on its own.
        /// </summary>
        private string _WIERSZ1;
        private string _WIERSZ2;
        private string _WIERSZ3;
        private string _WIERSZ4;
        private string _WIERSZ5;
        /// <summary>
        /// Here PRIORYTET is an Int32, while in R_GRUPYPARAMRAP and R_RAPORTY it is a long. A value
        /// above 2147483647 fits there but fails to read into this member.
        /// </summary>
        private Int32 _PRIORYTET;
        private Int32 _CZYAKTYWNY;
        private Int32 _CZYMOZNAZMIENIC;
        private Int32 _CZYKLAUZULADLAROBOTYGEOD;
        private Int32 _CZYDOMYSLNY;

        #endregion

        #region "public properties"

        /// <summary>
        /// Without an Order, members are written alphabetically: CZYAKTYWNY, CZYDOMYSLNY,
        /// CZYKLAUZULADLAROBOTYGEOD, CZYMOZNAZMIENIC, IDKLAUZULI, IDPOWIATU, NAZWA, PRIORYTET,
        /// WIERSZ1 through WIERSZ5.
        /// </summary>
        [DataMember]
        public long IDKLAUZULI
        {
            get { return _IDKLAUZULI; }
            set { _IDKLAUZULI = value; }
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
        public string WIERSZ1
        {
            get { return _WIERSZ1; }
            set { _WIERSZ1 = value; }
        }
        [DataMember]
        public string WIERSZ2
        {
            get { return _WIERSZ2; }
            set { _WIERSZ2 = value; }
        }
        [DataMember]
        public string WIERSZ3
        {
            get { return _WIERSZ3; }
            set { _WIERSZ3 = value; }
        }
        [DataMember]
        public string WIERSZ4
        {
            get { return _WIERSZ4; }
            set { _WIERSZ4 = value; }
        }
        [DataMember]
        public string WIERSZ5
        {
            get { return _WIERSZ5; }
            set { _WIERSZ5 = value; }
        }
        [DataMember]
        public Int32 PRIORYTET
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
        [DataMember]
        public Int32 CZYMOZNAZMIENIC
        {
            get { return _CZYMOZNAZMIENIC; }
            set { _CZYMOZNAZMIENIC = value; }
        }
        [DataMember]
        public Int32 CZYKLAUZULADLAROBOTYGEOD
        {
            get { return _CZYKLAUZULADLAROBOTYGEOD; }
            set { _CZYKLAUZULADLAROBOTYGEOD = value; }
        }
        [DataMember]
        public Int32 CZYDOMYSLNY
        {
            get { return _CZYDOMYSLNY; }
            set { _CZYDOMYSLNY = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// The empty constructor leaves all four Int32 members starting with CZY at 0.
        /// </summary>
        public R_KLAUZULE()
        {

        }

        #endregion
    }
}
