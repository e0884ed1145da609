/*
 * Operation kinds are numbered 0 to 3, so an unset field defaults to Zapisanie.
 */
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj operacji na danych osobowych.
    /// </summary>
    [DataContract]
    public enum EMRodzajOperacjiNaDanychOsobowych
    {
        [EnumMember]
        Zapisanie = 0,
        [EnumMember]
        Modyfikacja = 1,
        [EnumMember]
        Przegladanie = 2,
        [EnumMember]
        Wydanie = 3,
    }
}
