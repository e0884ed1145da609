using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Transaction status. Zero is Zakonczona, so a default value reads as finished, not active.
    /// The values run 0 to 8 and then jump to 40, so code that checks a range such as up to 8
    /// leaves out TransakcjaEdycjiDziennika.
    /// </summary>
    [DataContract]
    public enum EStatusTransakcji
    {
		/// <summary>
        /// transakcja zakończona
        /// </summary>
		[EnumMember]
			Zakonczona = 0,

		/// <summary>
        /// transakcja wycofana
        /// </summary>
		[EnumMember]
			Wycofana = 1,

		/// <summary>
        /// transakcja aktywna
        /// </summary>
		[EnumMember]
			Aktywna = 2,

		/// <summary>
        /// transakcja odłożona
        /// </summary>
		[EnumMember]
			Odlozona = 3,

		/// <summary>
        /// transakcja w autoryzacji
        /// </summary>
		[EnumMember]
			WAutoryzacji = 4,

		/// <summary>
        /// transakcja w kontroli
        /// </summary>
		[EnumMember]
			WKontroli = 5,

		/// <summary>
        /// transakcja zatwierdzona dla zmiany swde
        /// </summary>
		[EnumMember]
			ZatwierdzonaDlaZmianySWDE = 6,

		/// <summary>
        /// transakcja aktywna założona przez Joba
        /// </summary>
		[EnumMember]
			AktywnaZalozonaPrzezJoba = 7,

		/// <summary>
        /// transakcja zgłoszona - wymagana akceptacja nowych granic
        /// </summary>
		[EnumMember]
			Zgloszona = 8,

		/// <summary>
        /// transakcja edycji dziennika
        /// </summary>
		[EnumMember]
			TransakcjaEdycjiDziennika = 40,
    }
}
