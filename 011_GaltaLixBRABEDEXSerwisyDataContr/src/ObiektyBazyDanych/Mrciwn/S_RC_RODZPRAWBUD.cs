/*
 * Carries seven values as a data contract, each exposed through a DataMember property over a
 * private field and written and read by DataContractSerializer.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// No Name or Namespace is given, so the wire names match the class and property names and the
    /// namespace follows the CLR namespace. Renaming anything here breaks peers built against the
    /// current names.
    /// </summary>
    [DataContract]
    public class S_RC_RODZPRAWBUD
    {
        private long _IDRODZPRAWBUD;
        [DataMember]
        public long IDRODZPRAWBUD
        {
        get { return _IDRODZPRAWBUD; }
        set { _IDRODZPRAWBUD = value; }
        }

        private long _KODRODZPRAWBUD;
        [DataMember]
        public long KODRODZPRAWBUD
        {
        get { return _KODRODZPRAWBUD; }
        set { _KODRODZPRAWBUD = value; }
        }

        private string _NAZWARODZPRAWBUD;
        [DataMember]
        public string NAZWARODZPRAWBUD
        {
        get { return _NAZWARODZPRAWBUD; }
        set { _NAZWARODZPRAWBUD = value; }
        }

        private string _OPISRODZPRAWBUD;
        [DataMember]
        public string OPISRODZPRAWBUD
        {
        get { return _OPISRODZPRAWBUD; }
        set { _OPISRODZPRAWBUD = value; }
        }

        private string _KODDORAPORTU;
        [DataMember]
        public string KODDORAPORTU
        {
        get { return _KODDORAPORTU; }
        set { _KODDORAPORTU = value; }
        }

        private long _PRIORYTET;
        /// <summary>
        /// PRIORYTET starts at 0 and stays 0 when it is absent from received data, because
        /// IsRequired is false.
        /// </summary>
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
