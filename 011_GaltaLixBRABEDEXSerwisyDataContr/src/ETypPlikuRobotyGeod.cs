using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Survey file type. Zero is ETPSWDE, so an unset type reads as an SWDE file. Values 0 to 16
    /// are contiguous and serialized. The member name ETYPSWING has a different prefix from the
    /// others, so a search by the ETP prefix will miss it. Add new types with new numbers and never
    /// reuse an existing one.
    /// </summary>
    [DataContract]
    public enum ETypPlikuRobotyGeod
    {
		/// <summary>
        /// Plik SWDE
        /// </summary>
		[EnumMember]
			ETPSWDE = 0,

		/// <summary>
        /// Wykaz współrzędnych
        /// </summary>
		[EnumMember]
			ETPWykazWspolrzednych = 1,

		/// <summary>
        /// Raport z kontroli pliku SWDE
        /// </summary>
		[EnumMember]
			ETPRaportZKontroliPlikuSWDE = 2,

		/// <summary>
        /// Plik w formacie SWING
        /// </summary>
		[EnumMember]
			ETYPSWING = 3,

		/// <summary>
        /// Wykaz punktów załamania budynków
        /// </summary>
		[EnumMember]
			ETPWykazPunktowZalamaniaBUD = 4,

		/// <summary>
        /// Wykaz punktów załamania konturów klasyfikacyjnych
        /// </summary>
		[EnumMember]
			ETPWykazPunktowZalamaniaKKL = 5,

		/// <summary>
        /// Wykaz punktów załamania konturów użytkowych
        /// </summary>
		[EnumMember]
			ETPWykazPunktowZalamaniaUZG = 6,

		/// <summary>
        /// Plik LOG
        /// </summary>
		[EnumMember]
			ETPLOG = 7,

		/// <summary>
        /// ETPWypisRejG
        /// </summary>
		[EnumMember]
			ETPWypisRejG = 8,

		/// <summary>
        /// ETPWypisUprRejG
        /// </summary>
		[EnumMember]
			ETPWypisUprRejG = 9,

		/// <summary>
        /// ETPWypisRejB
        /// </summary>
		[EnumMember]
			ETPWypisRejB = 10,

		/// <summary>
        /// ETPWypisUprRejB
        /// </summary>
		[EnumMember]
			ETPWypisUprRejB = 11,

		/// <summary>
        /// Archiwum
        /// </summary>
		[EnumMember]
			ETPArchiwum = 12,

		/// <summary>
        /// ZRG
        /// </summary>
		[EnumMember]
			ETPRZRG = 13,

		/// <summary>
        /// Wyrys
        /// </summary>
		[EnumMember]
			ETPWyrys = 14,

		/// <summary>
        /// GML
        /// </summary>
		[EnumMember]
			ETPGML = 15,

		/// <summary>
        /// Baza danych MPOE
        /// </summary>
		[EnumMember]
			ETPBazaDanychMPOE = 16,
    }
}
