using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Work mode. ETRanulowana is 99 and sits out of the 0 to 8 sequence, so a check for a range of
    /// active stages never covers cancelled work. Zero is undetermined. Keep the numbers fixed
    /// because they are serialized.
    /// </summary>
    [DataContract]
    public enum ETrybRoboty
    {
		/// <summary>
        /// Nieokreślony
        /// </summary>
		[EnumMember]
			ETRnieokreslony = 0,

		/// <summary>
        /// Roboty anulowane
        /// </summary>
		[EnumMember]
			ETRanulowana = 99,

		/// <summary>
        /// Zgłoszona
        /// </summary>
		[EnumMember]
			ETRzgloszona = 1,

		/// <summary>
        /// Do Kontroli
        /// </summary>
		[EnumMember]
			ETRdoKontroli = 2,

		/// <summary>
        /// W Kontroli
        /// </summary>
		[EnumMember]
			ETRwKontroli = 3,

		/// <summary>
        /// Do poprawy wg listy problemów
        /// </summary>
		[EnumMember]
			ETRdoPoprawy = 4,

		/// <summary>
        /// Skontrolowana do aktualizacja
        /// </summary>
		[EnumMember]
			ETRskontrolowanaDoAktualizacji = 5,

		/// <summary>
        /// W Aktualizacji
        /// </summary>
		[EnumMember]
			ETRwAktualizacji = 6,

		/// <summary>
        /// Zaktualizowana
        /// </summary>
		[EnumMember]
			ETRzaktualizowana = 7,

		/// <summary>
        /// Wycofana z kontroli
        /// </summary>
		[EnumMember]
			ETRskontrolowanaWycofana = 8,
    }
}
