/*
 * Holds five values as a data contract: three longs, one string and one int. All are serialized
 * through DataMember properties over private fields.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    [DataContract]
    public class S_RC_INSTYTUCJE
    {
        private long _IDPOWIATU;
        [DataMember]
        public long IDPOWIATU
        {
        get { return _IDPOWIATU; }
        set { _IDPOWIATU = value; }
        }

        private long _IDINSTYTUCJI;
        [DataMember]
        public long IDINSTYTUCJI
        {
        get { return _IDINSTYTUCJI; }
        set { _IDINSTYTUCJI = value; }
        }

        private string _NAZWA;
        [DataMember]
        public string NAZWA
        {
        get { return _NAZWA; }
        set { _NAZWA = value; }
        }

        /// <summary>
        /// CZYAKTYWNY is an int here, so only values from -2,147,483,648 to 2,147,483,647 can be
        /// carried. A larger number sent for it cannot be read.
        /// </summary>
        private int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

        private long _IDOBIEKTU_EGBIL;
        [DataMember]
        public long IDOBIEKTU_EGBIL
        {
        get { return _IDOBIEKTU_EGBIL; }
        set { _IDOBIEKTU_EGBIL = value; }
        }

    }
}
