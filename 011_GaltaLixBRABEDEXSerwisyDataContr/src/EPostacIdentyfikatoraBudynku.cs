using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Postać identyfikatora budynku.
    /// </summary>
    [DataContract]
    public enum EPostacIdentyfikatoraBudynku
    {
    }
}
