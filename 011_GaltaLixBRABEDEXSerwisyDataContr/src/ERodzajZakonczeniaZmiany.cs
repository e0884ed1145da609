using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj zakończenia zmiany.
    /// </summary>
    [DataContract]
    public enum ERodzajZakonczeniaZmiany
    {
    }
}
