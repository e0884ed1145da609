/*
 * Serializable record of an id, a name, three codes and two int flags for a WCF data contract.
 * Properties only store and return their fields. DataContractSerializer exchanges them by name,
 * with null or 0 for anything unset.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa krajów
    /// </summary>

    [DataContract]
    public class S_KRAJE
    {
        long _IDKRAJU;
        [DataMember]
        public long IDKRAJU
        {
            get { return _IDKRAJU; }
            set { _IDKRAJU = value; }
        }


        string _NAZWAKRAJU;
        [DataMember]
        public string NAZWAKRAJU
        {
            get { return _NAZWAKRAJU; }
            set { _NAZWAKRAJU = value; }
        }


        /// <summary>
        /// All three code members are strings, so none is checked for length or characters.
        /// </summary>
        string _KODKRAJU;
        [DataMember]
        public string KODKRAJU
        {
            get { return _KODKRAJU; }
            set { _KODKRAJU = value; }
        }


        string _KODKRAJU3;
        [DataMember]
        public string KODKRAJU3
        {
            get { return _KODKRAJU3; }
            set { _KODKRAJU3 = value; }
        }


        /// <summary>
        /// Is a string although its name ends in NUM. Leading zeros are therefore kept, for example
        /// "040" stays distinct from "40".
        /// </summary>
        string _KODKRAJUNUM;
        [DataMember]
        public string KODKRAJUNUM
        {
            get { return _KODKRAJUNUM; }
            set { _KODKRAJUNUM = value; }
        }


        /// <summary>
        /// Is an int here, while S_KATEGORIADOK and S_MATSCIANBUD hold PRIORYTET as long.
        /// </summary>
        int _PRIORYTET;
        [DataMember]
        public int PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }


        int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }


        /// <summary>
        /// Defaults to 0 when unset, like IDTRANS in S_GMINY and S_POWIATY.
        /// </summary>
        long _IDTRANS;
        [DataMember]
        public long IDTRANS
        {
            get { return _IDTRANS; }
            set { _IDTRANS = value; }
        }

    }
}
