using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ReplikacjaEGiB
{
    /// <summary>
    /// Zapytanie o dane EGiB do replikacji.
    /// </summary>
    [DataContract]
    public class RequestEGiB
    {
    }
}
