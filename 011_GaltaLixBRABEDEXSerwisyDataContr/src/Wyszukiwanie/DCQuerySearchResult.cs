using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Wyszukiwanie
{
    /// <summary>
    /// Wynik wyszukiwania zapytań zapisanych; TotalCount to liczba wszystkich pasujących.
    /// </summary>
    [DataContract]
    public class DCQuerySearchResult
    {
        [DataMember]
        public int TotalCount { get; set; }
    }
}
