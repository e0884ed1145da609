/*
 * Holds five values as a data contract: IDRODZPOMPRZYN and PRIORYTET as longs, two strings, and
 * the int CZYAKTYWNY. All are serialized through DataMember properties over private fields.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_RODZPOMPRZYN
    {
        private long _IDRODZPOMPRZYN;
        [DataMember]
        public long IDRODZPOMPRZYN
        {
        get { return _IDRODZPOMPRZYN; }
        set { _IDRODZPOMPRZYN = value; }
        }

        private string _KODRODZPOMPRZYN;
        [DataMember]
        public string KODRODZPOMPRZYN
        {
        get { return _KODRODZPOMPRZYN; }
        set { _KODRODZPOMPRZYN = value; }
        }

        private string _NAZWARODZPOMPRZYN;
        [DataMember]
        public string NAZWARODZPOMPRZYN
        {
        get { return _NAZWARODZPOMPRZYN; }
        set { _NAZWARODZPOMPRZYN = value; }
        }

        private long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
        get { return _PRIORYTET; }
        set { _PRIORYTET = value; }
        }

        /// <summary>
        /// CZYAKTYWNY is an int here while PRIORYTET is a long, so the two accept different ranges.
        /// Above 2,147,483,647, only PRIORYTET can be read.
        /// </summary>
        private int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

    }
}
