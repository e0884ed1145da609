using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj instytucji.
    /// </summary>
    [DataContract]
    public enum ERodzajInstytucji
    {
    }
}
