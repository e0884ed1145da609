using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Postać identyfikatora działki w obrębie.
    /// </summary>
    [DataContract]
    public enum EPostacIdentyfikatoraDzialki
    {
    }
}
