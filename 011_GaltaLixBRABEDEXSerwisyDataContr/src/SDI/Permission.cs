using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.SDI
{
    /// <summary>
    /// Uprawnienie roli w SDI.
    /// </summary>
    [DataContract]
    public class Permission
    {
    }
}
