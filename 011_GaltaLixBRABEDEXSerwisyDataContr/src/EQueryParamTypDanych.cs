using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Typ danych parametru zapytania lub parametru systemu.
    /// </summary>
    [DataContract]
    public enum EQueryParamTypDanych
    {
    }
}
