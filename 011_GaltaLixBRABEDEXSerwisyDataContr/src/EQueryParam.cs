using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Parametr zapytania atrybutowego.
    /// </summary>
    [DataContract]
    public enum EQueryParam
    {
    }
}
