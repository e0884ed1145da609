/*
 * Serializable record of two ids, a code, a name and two numeric members for a WCF data contract.
 * Properties pass straight through to underscore-prefixed fields. DataContractSerializer exchanges
 * them by name, with 0 or null for anything never set.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa powiatów
    /// </summary>

    [DataContract]
    public class S_POWIATY
    {
        /// <summary>
        /// Has the same name and long type as IDPOWIATUS in S_GMINY, so a value copies between the
        /// two without a cast.
        /// </summary>
        long _IDPOWIATUS;
        [DataMember]
        public long IDPOWIATUS
        {
            get { return _IDPOWIATUS; }
            set { _IDPOWIATUS = value; }
        }


        long _IDWOJEWS;
        [DataMember]
        public long IDWOJEWS
        {
            get { return _IDWOJEWS; }
            set { _IDWOJEWS = value; }
        }


        /// <summary>
        /// Is kept as a string, so leading zeros and the exact text survive serialization
        /// unchanged.
        /// </summary>
        string _KODTERYT;
        [DataMember]
        public string KODTERYT
        {
            get { return _KODTERYT; }
            set { _KODTERYT = value; }
        }


        string _NAZWAPOWIATU;
        [DataMember]
        public string NAZWAPOWIATU
        {
            get { return _NAZWAPOWIATU; }
            set { _NAZWAPOWIATU = value; }
        }


        /// <summary>
        /// Is an int here, as in S_GMINY. S_KATEGORIADOK and S_KLASYOBIEKTOW use long for this
        /// name.
        /// </summary>
        int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }


        long _IDTRANS;
        [DataMember]
        public long IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }

    }
}
