/*
 * Links one report parameter setting: the ids IDRAPORTYPARAMETRY, IDTYPPARAMRAP, IDRAPORTU,
 * IDGRUPYPARAMRAP and IDPOWIATU, plus PRIORYTET, CZYAKTYWNY and a text WARTDOMYSLNA. It is carried
 * as a data contract and filled through the setters on deserialization. Every id is a non-nullable
 * long, so an id that was never set goes out as 0 rather than being left out.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_RAPORTYPARAMETRY
    {
        #region "private variables"

        private long _IDRAPORTYPARAMETRY;
        private long _IDTYPPARAMRAP;
        private long _IDRAPORTU;
        private long _IDGRUPYPARAMRAP;
        private long _PRIORYTET;
        private Int32 _CZYAKTYWNY;
        private long _IDPOWIATU;
        /// <summary>
        /// The value is kept as text, whatever the parameter's type, so callers convert it both
        /// ways themselves.
        /// </summary>
        private string _WARTDOMYSLNA;
        #endregion

        #region "public properties"

        /// <summary>
        /// The alphabetical wire order is CZYAKTYWNY, IDGRUPYPARAMRAP, IDPOWIATU, IDRAPORTU,
        /// IDRAPORTYPARAMETRY, IDTYPPARAMRAP, PRIORYTET, WARTDOMYSLNA. IDRAPORTU precedes
        /// IDRAPORTYPARAMETRY since U sorts before Y.
        /// </summary>
        [DataMember]
        public long IDRAPORTYPARAMETRY
        {
            get { return _IDRAPORTYPARAMETRY; }
            set { _IDRAPORTYPARAMETRY = value; }
        }
        [DataMember]
        public long IDTYPPARAMRAP
        {
            get { return _IDTYPPARAMRAP; }
            set { _IDTYPPARAMRAP = value; }
        }
        [DataMember]
        public long IDRAPORTU
        {
            get { return _IDRAPORTU; }
            set { _IDRAPORTU = value; }
        }
        [DataMember]
        public long IDGRUPYPARAMRAP
        {
            get { return _IDGRUPYPARAMRAP; }
            set { _IDGRUPYPARAMRAP = value; }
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
        [DataMember]
        public long IDPOWIATU
        {
            get { return _IDPOWIATU; }
            set { _IDPOWIATU = value; }
        }
        [DataMember]
        public string WARTDOMYSLNA
        {
            get { return _WARTDOMYSLNA; }
            set { _WARTDOMYSLNA = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// The constructor leaves WARTDOMYSLNA null and every number at 0.
        /// </summary>
        public R_RAPORTYPARAMETRY()
        {

        }

        #endregion
    }
}
