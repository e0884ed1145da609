using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Modernisation state. The values rise from 0 to 5 in the listed order, and zero means not
    /// applicable. Code that compares stages by number relies on this order, so a new stage in the
    /// middle shifts that logic.
    /// </summary>
    [DataContract]
    public enum EStanModernizacji
    {
		/// <summary>
        /// Nie dotyczy 
        /// </summary>
		[EnumMember]
			ESMNieDotyczy = 0,

		/// <summary>
        /// Przed modernizacją
        /// </summary>
		[EnumMember]
			ESMPrzedModernizacja = 1,

		/// <summary>
        /// Zablokowano dane do modernizacji
        /// </summary>
		[EnumMember]
			ESMZablokowanoDoModernizacji = 2,

		/// <summary>
        /// Zaimportowano część podmiotową
        /// </summary>
		[EnumMember]
			ESMZaimportowanoCzescPodmiotowa = 3,

		/// <summary>
        /// Zaimportowano część przedmiotową
        /// </summary>
		[EnumMember]
			ESMZaimportowanoCzescPrzedmiotowa = 4,

		/// <summary>
        /// Zakończono
        /// </summary>
		[EnumMember]
			ESMZakonczono = 5,
    }
}
