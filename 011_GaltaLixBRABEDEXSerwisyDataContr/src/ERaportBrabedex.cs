using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj raportu (klucz listy raportów użytkownika i kod raportu).
    /// </summary>
    [DataContract]
    public enum ERaportBrabedex
    {
    }
}
