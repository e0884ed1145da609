/*
 * Holds one saved setting as five long ids (IDUSTAWIENIAPARAMRAP, IDTYPPARAMRAP, IDRAPORTU,
 * IDOPERATORA and IDGRUPYPARAMRAP) and a text WARTOSC. It is carried as a data contract and filled
 * through the setters on deserialization. The ids are non-nullable, so an unset one travels as 0.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
    /// <summary>
    /// klasa transportowa danych
    /// </summary>
    [DataContract]
    public class R_USTAWIENIAPARAMRAP
    {
        #region "private variables"

        private long _IDUSTAWIENIAPARAMRAP;
        private long _IDTYPPARAMRAP;
        private long _IDRAPORTU;
        private long _IDOPERATORA;
        /// <summary>
        /// WARTOSC is free text, the only member that can be null, and callers parse it themselves.
        /// </summary>
        private string _WARTOSC;
        private long _IDGRUPYPARAMRAP;
        #endregion

        #region "public properties"

        /// <summary>
        /// The alphabetical order on the wire is IDGRUPYPARAMRAP, IDOPERATORA, IDRAPORTU,
        /// IDTYPPARAMRAP, IDUSTAWIENIAPARAMRAP, WARTOSC.
        /// </summary>
        [DataMember]
        public long IDUSTAWIENIAPARAMRAP
        {
            get { return _IDUSTAWIENIAPARAMRAP; }
            set { _IDUSTAWIENIAPARAMRAP = value; }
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
        public long IDOPERATORA
        {
            get { return _IDOPERATORA; }
            set { _IDOPERATORA = value; }
        }
        [DataMember]
        public string WARTOSC
        {
            get { return _WARTOSC; }
            set { _WARTOSC = value; }
        }
        [DataMember]
        public long IDGRUPYPARAMRAP
        {
            get { return _IDGRUPYPARAMRAP; }
            set { _IDGRUPYPARAMRAP = value; }
        }
        #endregion

        #region "constructor"

        /// <summary>
        /// The empty constructor leaves every id at 0 and WARTOSC null.
        /// </summary>
        public R_USTAWIENIAPARAMRAP()
        {

        }

        #endregion
    }
}
