/*
 * Holds eight values as a data contract: two longs, five strings and one int. Each sits in a
 * private field exposed through a DataMember property that DataContractSerializer reads and
 * writes.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Mrciwn
{
    /// <summary>
    /// Without Order, members go out in ordinal name order, which differs from the declaration
    /// order below: CZYAKTYWNY, IDKLASYOBIEKTOW, KLUCZGLOWNY, KODOBIEKTU, NAZWAOBIEKTU,
    /// POLEGEOMETRII, TABELAGLOWNA, TYPOBIEKTU.
    /// </summary>
    [DataContract]
    public class S_RC_KLASYOBIEKTOW
    {
        private long _IDKLASYOBIEKTOW;
        [DataMember]
        public long IDKLASYOBIEKTOW
        {
        get { return _IDKLASYOBIEKTOW; }
        set { _IDKLASYOBIEKTOW = value; }
        }

        private string _KODOBIEKTU;
        [DataMember]
        public string KODOBIEKTU
        {
        get { return _KODOBIEKTU; }
        set { _KODOBIEKTU = value; }
        }

        private string _NAZWAOBIEKTU;
        [DataMember]
        public string NAZWAOBIEKTU
        {
        get { return _NAZWAOBIEKTU; }
        set { _NAZWAOBIEKTU = value; }
        }

        private string _TABELAGLOWNA;
        /// <summary>
        /// TABELAGLOWNA, POLEGEOMETRII and KLUCZGLOWNY are plain strings with no check in their
        /// setters. Any text, including empty or null, is stored and sent as given.
        /// </summary>
        [DataMember]
        public string TABELAGLOWNA
        {
        get { return _TABELAGLOWNA; }
        set { _TABELAGLOWNA = value; }
        }

        private int _CZYAKTYWNY;
        [DataMember]
        public int CZYAKTYWNY
        {
        get { return _CZYAKTYWNY; }
        set { _CZYAKTYWNY = value; }
        }

        private string _POLEGEOMETRII;
        [DataMember]
        public string POLEGEOMETRII
        {
        get { return _POLEGEOMETRII; }
        set { _POLEGEOMETRII = value; }
        }

        private string _KLUCZGLOWNY;
        [DataMember]
        public string KLUCZGLOWNY
        {
        get { return _KLUCZGLOWNY; }
        set { _KLUCZGLOWNY = value; }
        }

        private long _TYPOBIEKTU;
        [DataMember]
        public long TYPOBIEKTU
        {
        get { return _TYPOBIEKTU; }
        set { _TYPOBIEKTU = value; }
        }

    }
}
