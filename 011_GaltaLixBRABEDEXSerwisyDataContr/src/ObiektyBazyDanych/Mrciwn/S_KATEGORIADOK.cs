/*
 * Serializable record of an id, two texts, a priority, a flag and a display text for a WCF data
 * contract. Properties are plain pass-throughs to private fields. DataContractSerializer exchanges
 * them by name, with null or 0 for members never set.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa kategorii dokumentów
    /// </summary>

    [DataContract]
    public class S_KATEGORIADOK
    {
        /// <summary>
        /// Has the same name and long type as IDKATEGORIIDOK in OBIEKTYDOK_RC.
        /// </summary>
        long _IDKATEGORIIDOK;
        [DataMember]
        public long IDKATEGORIIDOK
        {
            get { return _IDKATEGORIIDOK; }
            set { _IDKATEGORIIDOK = value; }
        }


        string _KODKATEGORIIDOK;
        [DataMember]
        public string KODKATEGORIIDOK
        {
            get { return _KODKATEGORIIDOK; }
            set { _KODKATEGORIIDOK = value; }
        }


        string _OPISKATEGORIIDOK;
        [DataMember]
        public string OPISKATEGORIIDOK
        {
            get { return _OPISKATEGORIIDOK; }
            set { _OPISKATEGORIIDOK = value; }
        }


        /// <summary>
        /// Is a long here but an int in S_KRAJE. Nothing in these classes sorts or compares by it.
        /// </summary>
        long _PRIORYTET;
        [DataMember]
        public long PRIORYTET
        {
            get { return _PRIORYTET; }
            set { _PRIORYTET = value; }
        }


        /// <summary>
        /// Is a long, while S_GMINY, S_KRAJE, S_MATSCIANBUD and S_POWIATY declare CZYAKTYWNY as
        /// int.
        /// </summary>
        long _CZYAKTYWNY;
        [DataMember]
        public long CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }


        /// <summary>
        /// A separate string from OPISKATEGORIIDOK, and the two are never derived from each other.
        /// </summary>
        string _NAZWADOGRIDA;
        [DataMember]
        public string NAZWADOGRIDA
        {
            get { return _NAZWADOGRIDA; }
            set { _NAZWADOGRIDA = value; }
        }

    }
}
