using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Survey file status. The numbers are not in order: 1, 3 and 4 are skipped, and 11 is declared
    /// before 9 and 10. Compare by name or by explicit value, never by declaration position or by a
    /// range of numbers.
    /// </summary>
    [DataContract]
    public enum EStatusPlikuRobotyGeod
    {
		/// <summary>
        /// Plik zarejestrowany
        /// </summary>
		[EnumMember]
			ESPZarejestrowany = 0,

		/// <summary>
        /// Błąd w pliku
        /// </summary>
		[EnumMember]
			ESPBladPliku = 2,

		/// <summary>
        /// Błąd blokowania danych
        /// </summary>
		[EnumMember]
			ESPBladBlokowaniaDanych = 5,

		/// <summary>
        /// Plik sprawdzony w kontroli wstępnej
        /// </summary>
		[EnumMember]
			ESPDoKontroli = 6,

		/// <summary>
        /// Plik w trakcie kontroli
        /// </summary>
		[EnumMember]
			ESPWKontroli = 7,

		/// <summary>
        /// Błąd w kontroli
        /// </summary>
		[EnumMember]
			ESPBladWKontroliRoboty = 8,

		/// <summary>
        /// Plik poprawny zatwierdzony przez sadownika
        /// </summary>
		[EnumMember]
			ESPPoKontroliPoprawny = 11,

		/// <summary>
        /// Plik poprawny gotowy do zatwierdzenia
        /// </summary>
		[EnumMember]
			ESPPoKontroliGotowyDoZatwierdzenia = 9,

		/// <summary>
        /// Plik zaktualizowany
        /// </summary>
		[EnumMember]
			ESPZaktualizowany = 10,
    }
}
