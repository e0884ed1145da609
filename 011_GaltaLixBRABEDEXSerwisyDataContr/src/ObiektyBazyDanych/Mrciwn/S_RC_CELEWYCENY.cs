/*
 * Carries seven values between services as a data contract. Each value sits in a private field and
 * is exposed through a property marked DataMember, and only those properties are written and read
 * by DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// No Name or Namespace is set, so the contract name is the class name and its namespace comes
    /// from the CLR namespace. Renaming or moving the class changes the wire contract.
    /// </summary>
    [DataContract]
    public class S_RC_CELEWYCENY
    {
        private long _IDCELUWYCENY;
        /// <summary>
        /// No Order is set, so members are written in ordinal name order rather than declaration
        /// order: CZYAKTYWNY, IDCELUWYCENY, KODCELUWYCENY, KODDORAPORTU, NAZWACELUWYCENY,
        /// OPISCELUWYCENY, PRIORYTET.
        /// </summary>
        [DataMember]
        public long IDCELUWYCENY
        {
        get { return _IDCELUWYCENY; }
        set { _IDCELUWYCENY = value; }
        }

        private long _KODCELUWYCENY;
        [DataMember]
        public long KODCELUWYCENY
        {
        get { return _KODCELUWYCENY; }
        set { _KODCELUWYCENY = value; }
        }

        private string _NAZWACELUWYCENY;
        [DataMember]
        public string NAZWACELUWYCENY
        {
        get { return _NAZWACELUWYCENY; }
        set { _NAZWACELUWYCENY = value; }
        }

        private string _OPISCELUWYCENY;
        [DataMember]
        public string OPISCELUWYCENY
        {
        get { return _OPISCELUWYCENY; }
        set { _OPISCELUWYCENY = value; }
        }

        private string _KODDORAPORTU;
        [DataMember]
        public string KODDORAPORTU
        {
        get { return _KODDORAPORTU; }
        set { _KODDORAPORTU = value; }
        }

        private long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
        get { return _PRIORYTET; }
        set { _PRIORYTET = value; }
        }

        private long _CZYAKTYWNY;
        [DataMember]
        public long CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

    }
}
