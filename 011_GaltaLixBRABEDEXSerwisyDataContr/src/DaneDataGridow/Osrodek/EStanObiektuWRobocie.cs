using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Whether an object is in the work's input or its result. Zero is ESORPodstawaRoboty, so an
    /// unset field reads as input.
    /// </summary>
    [DataContract]
    public enum EStanObiektuWRobocie
    {
		/// <summary>
        /// Podstawa roboty
        /// </summary>
		[EnumMember]
			ESORPodstawaRoboty = 0,

		/// <summary>
        /// Wynik roboty
        /// </summary>
		[EnumMember]
			ESORWynikRoboty = 1,
    }
}
