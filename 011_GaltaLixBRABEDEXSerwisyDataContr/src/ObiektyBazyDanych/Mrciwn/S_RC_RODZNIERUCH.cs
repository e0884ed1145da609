/*
 * Carries seven values as a data contract: four longs and three strings. Each is kept in a private
 * field and serialized through a DataMember property.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_RODZNIERUCH
    {
        private long _IDRODZNIERUCH;
        [DataMember]
        public long IDRODZNIERUCH
        {
        get { return _IDRODZNIERUCH; }
        set { _IDRODZNIERUCH = value; }
        }

        private long _KODRODZNIERUCH;
        /// <summary>
        /// KODRODZNIERUCH is a long, so the code travels as a number. A sender with text such as
        /// "A1" cannot fill it, and an instance holds 0 until it is set.
        /// </summary>
        [DataMember]
        public long KODRODZNIERUCH
        {
        get { return _KODRODZNIERUCH; }
        set { _KODRODZNIERUCH = value; }
        }

        private string _NAZWARODZNIERUCH;
        [DataMember]
        public string NAZWARODZNIERUCH
        {
        get { return _NAZWARODZNIERUCH; }
        set { _NAZWARODZNIERUCH = value; }
        }

        private string _OPISRODZNIERUCH;
        [DataMember]
        public string OPISRODZNIERUCH
        {
        get { return _OPISRODZNIERUCH; }
        set { _OPISRODZNIERUCH = value; }
        }

        private string _KODDORAPORTU;
        /// <summary>
        /// KODDORAPORTU is a string beside the numeric KODRODZNIERUCH. A null here is sent as a nil
        /// element because EmitDefaultValue defaults to true.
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
