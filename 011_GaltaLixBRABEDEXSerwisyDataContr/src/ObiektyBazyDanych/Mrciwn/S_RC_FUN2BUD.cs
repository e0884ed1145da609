/*
 * Carries seven values as a data contract: IDFUN2BUD, PRIORYTET and CZYAKTYWNY as longs and four
 * strings. All are exposed through DataMember properties over private fields.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_FUN2BUD
    {
        private long _IDFUN2BUD;
        [DataMember]
        public long IDFUN2BUD
        {
        get { return _IDFUN2BUD; }
        set { _IDFUN2BUD = value; }
        }

        private string _KODFUN2BUD;
        [DataMember]
        public string KODFUN2BUD
        {
        get { return _KODFUN2BUD; }
        set { _KODFUN2BUD = value; }
        }

        private string _NAZWAFUN2BUD;
        [DataMember]
        public string NAZWAFUN2BUD
        {
        get { return _NAZWAFUN2BUD; }
        set { _NAZWAFUN2BUD = value; }
        }

        private string _OPISFUN2BUD;
        /// <summary>
        /// OPISFUN2BUD has no length limit in this class; whatever string is set is serialized
        /// whole.
        /// </summary>
        [DataMember]
        public string OPISFUN2BUD
        {
        get { return _OPISFUN2BUD; }
        set { _OPISFUN2BUD = value; }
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
        /// PRIORYTET is a long, so values up to 9,223,372,036,854,775,807 fit. A number outside
        /// that range in incoming data cannot be read into it.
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
