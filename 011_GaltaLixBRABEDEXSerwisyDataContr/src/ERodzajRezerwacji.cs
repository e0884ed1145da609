using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj rezerwacji numeru.
    /// </summary>
    [DataContract]
    public enum ERodzajRezerwacji
    {
    }
}
