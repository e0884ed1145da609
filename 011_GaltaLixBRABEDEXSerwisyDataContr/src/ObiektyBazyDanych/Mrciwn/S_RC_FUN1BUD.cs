/*
 * Carries seven values as a data contract: two longs and five strings in private fields. Each is
 * serialized through a public property marked DataMember.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_FUN1BUD
    {
        private long _IDFUN1BUD;
        /// <summary>
        /// The setters do no checks, so zero, negative numbers, null and empty strings are all
        /// stored and sent exactly as given.
        /// </summary>
        [DataMember]
        public long IDFUN1BUD
        {
        get { return _IDFUN1BUD; }
        set { _IDFUN1BUD = value; }
        }

        private string _KODFUN1BUD;
        /// <summary>
        /// KODFUN1BUD is a string, unlike the long codes in some sibling contracts here. An empty
        /// string and null therefore round-trip as two different values.
        /// </summary>
        [DataMember]
        public string KODFUN1BUD
        {
        get { return _KODFUN1BUD; }
        set { _KODFUN1BUD = value; }
        }

        private string _NAZWAFUN1BUD;
        [DataMember]
        public string NAZWAFUN1BUD
        {
        get { return _NAZWAFUN1BUD; }
        set { _NAZWAFUN1BUD = value; }
        }

        private string _OPISFUN1BUD;
        [DataMember]
        public string OPISFUN1BUD
        {
        get { return _OPISFUN1BUD; }
        set { _OPISFUN1BUD = value; }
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
