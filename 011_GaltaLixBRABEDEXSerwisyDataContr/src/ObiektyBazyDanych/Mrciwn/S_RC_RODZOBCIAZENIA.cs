/*
 * Carries seven values as a data contract: the IDRODZOBCIAZENIA, PRIORYTET and CZYAKTYWNY longs
 * and four strings. All are serialized through DataMember properties over private fields.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// DataContractSerializer skips the constructor, so a field initializer added here would not
    /// apply to received objects.
    /// </summary>
    [DataContract]
    public class S_RC_RODZOBCIAZENIA
    {
        private long _IDRODZOBCIAZENIA;
        [DataMember]
        public long IDRODZOBCIAZENIA
        {
        get { return _IDRODZOBCIAZENIA; }
        set { _IDRODZOBCIAZENIA = value; }
        }

        private string _KODRODZOBCIAZENIA;
        /// <summary>
        /// KODRODZOBCIAZENIA is a string, unlike the long code in the neighbouring contract. The
        /// value is carried as text, so leading zeros, as in "007", survive unchanged.
        /// </summary>
        [DataMember]
        public string KODRODZOBCIAZENIA
        {
        get { return _KODRODZOBCIAZENIA; }
        set { _KODRODZOBCIAZENIA = value; }
        }

        private string _NAZWARODZOBCIAZENIA;
        [DataMember]
        public string NAZWARODZOBCIAZENIA
        {
        get { return _NAZWARODZOBCIAZENIA; }
        set { _NAZWARODZOBCIAZENIA = value; }
        }

        private string _OPISRODZOBCIAZENIA;
        [DataMember]
        public string OPISRODZOBCIAZENIA
        {
        get { return _OPISRODZOBCIAZENIA; }
        set { _OPISRODZOBCIAZENIA = value; }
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
