using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ReplikacjaEGiB
{
    /// <summary>
    /// Odpowiedź z danymi EGiB do replikacji.
    /// </summary>
    [DataContract]
    public class ResponseEGiB
    {
    }
}
