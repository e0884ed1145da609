/*
 * Serializable record mixing an id, several text members and numeric flags for a WCF data
 * contract. Every property returns and stores its own private field, and DataContractSerializer
 * sends them by name in alphabetical order. None of the string members is parsed or checked, so
 * their content is used as given by whatever sets them.
 */
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// tablica słownikowa klas obiektów przestrzennych RC
    /// </summary>

    [DataContract]
    public class S_KLASYOBIEKTOW
    {
        /// <summary>
        /// Has the same name and long type as IDKLASYOBIEKTOW in OBIEKTY_RC.
        /// </summary>
        long _IDKLASYOBIEKTOW;
        [DataMember]
        public long IDKLASYOBIEKTOW
        {
            get { return _IDKLASYOBIEKTOW; }
            set { _IDKLASYOBIEKTOW = value; }
        }


        string _KODOBIEKTU;
        [DataMember]
        public string KODOBIEKTU
        {
            get { return _KODOBIEKTU; }
            set { _KODOBIEKTU = value; }
        }


        string _NAZWAOBIEKTU;
        [DataMember]
        public string NAZWAOBIEKTU
        {
            get { return _NAZWAOBIEKTU; }
            set { _NAZWAOBIEKTU = value; }
        }


        /// <summary>
        /// These three members are plain strings with no format check. Null is kept and serialized
        /// as nil.
        /// </summary>
        string _TABELAGLOWNA;
        [DataMember]
        public string TABELAGLOWNA
        {
            get { return _TABELAGLOWNA; }
            set { _TABELAGLOWNA = value; }
        }


        /// <summary>
        /// Is a long flag, so any value is accepted and stored, not only 0 and 1.
        /// </summary>
        long _CZYAKTYWNY;
        [DataMember]
        public long CZYAKTYWNY
        {
            get { return _CZYAKTYWNY; }
            set { _CZYAKTYWNY = value; }
        }


        string _POLEGEOMETRII;
        [DataMember]
        public string POLEGEOMETRII
        {
            get { return _POLEGEOMETRII; }
            set { _POLEGEOMETRII = value; }
        }


        string _KLUCZGLOWNY;
        [DataMember]
        public string KLUCZGLOWNY
        {
            get { return _KLUCZGLOWNY; }
            set { _KLUCZGLOWNY = value; }
        }


        /// <summary>
        /// Is a long here, while OBIEKTYADR_RC and OBIEKTYDOK_RC hold TYPOBIEKTU as int. Copying
        /// from here into them needs a cast.
        /// </summary>
        long _TYPOBIEKTU;
        [DataMember]
        public long TYPOBIEKTU
        {
            get { return _TYPOBIEKTU; }
            set { _TYPOBIEKTU = value; }
        }

    }
}
