/*
 * Carries seven values as a data contract: four longs and three strings, each serialized through
 * its DataMember property over a private field.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_RODZPRAWDZ
    {
        private long _IDRODZPRAWDZ;
        /// <summary>
        /// The setters store values as given. Negative ids, zero and null strings are not rejected,
        /// and nothing here keeps IDRODZPRAWDZ unique across instances.
        /// </summary>
        [DataMember]
        public long IDRODZPRAWDZ
        {
        get { return _IDRODZPRAWDZ; }
        set { _IDRODZPRAWDZ = value; }
        }

        private long _KODRODZPRAWDZ;
        [DataMember]
        public long KODRODZPRAWDZ
        {
        get { return _KODRODZPRAWDZ; }
        set { _KODRODZPRAWDZ = value; }
        }

        private string _NAZWARODZPRAWDZ;
        [DataMember]
        public string NAZWARODZPRAWDZ
        {
        get { return _NAZWARODZPRAWDZ; }
        set { _NAZWARODZPRAWDZ = value; }
        }

        private string _OPISRODZPRAWDZ;
        [DataMember]
        public string OPISRODZPRAWDZ
        {
        get { return _OPISRODZPRAWDZ; }
        set { _OPISRODZPRAWDZ = value; }
        }

        private string _KODDORAPORTU;
        /// <summary>
        /// An empty string and null for KODDORAPORTU are serialized differently, as an empty
        /// element versus a nil one, and come back as "" and null.
        /// </summary>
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
