/*
 * Describes one report as IDRAPORTU, IDTYPRAPORTU, NAZWA, OPIS, the enum KODRAPORTU, PRIORYTET and
 * two Int32 members. It carries both DataContract and Serializable. DataContractSerializer follows
 * the DataContract and moves only the [DataMember] properties through their setters, whereas
 * runtime formatters that honour Serializable write every private field by its own name.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract, Serializable]
    public class R_RAPORTY
    {
        #region "private variables"

        /// <summary>
        /// Under Serializable, the field names such as _IDRAPORTU are part of the stored form.
        /// Renaming a field breaks reading data written before the rename, even if the property
        /// keeps its name.
        /// </summary>
        private long _IDRAPORTU;
        private long _IDTYPRAPORTU;
        private string _NAZWA;
        private string _OPIS;
        /// <summary>
        /// The enum travels by member name in data contract form. A value outside ERaportBrabedex's
        /// defined members cannot be serialized, and an unknown name fails on read.
        /// </summary>
        private ERaportBrabedex _KODRAPORTU;
        private long _PRIORYTET;
        private Int32 _CZYAKTYWNY;
        private Int32 _CZYASYNCHRONICZNY;
        #endregion

        #region "public properties"

        /// <summary>
        /// In data contract form the members go out alphabetically: CZYAKTYWNY, CZYASYNCHRONICZNY,
        /// IDRAPORTU, IDTYPRAPORTU, KODRAPORTU, NAZWA, OPIS, PRIORYTET. CZYAKTYWNY comes first
        /// because K sorts before S.
        /// </summary>
        [DataMember]
        public long IDRAPORTU
        {
            get { return _IDRAPORTU; }
            set { _IDRAPORTU = value; }
        }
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
        public string OPIS
        {
            get { return _OPIS; }
            set { _OPIS = value; }
        }
        [DataMember]
        public ERaportBrabedex KODRAPORTU
        {
            get { return _KODRAPORTU; }
            set { _KODRAPORTU = value; }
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
        public Int32 CZYASYNCHRONICZNY
        {
            get { return _CZYASYNCHRONICZNY; }
            set { _CZYASYNCHRONICZNY = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// Nothing is set, so KODRAPORTU starts as the enum's zero value and the longs as 0.
        /// </summary>
        public R_RAPORTY()
        {

        }

        #endregion
    }
}
