using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SDI
{
    /// <summary>
    /// Rola użytkownika w SDI.
    /// </summary>
    [DataContract]
    public class Role
    {
    }
}
