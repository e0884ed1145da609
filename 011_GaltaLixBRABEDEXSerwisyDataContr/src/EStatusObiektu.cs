using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Object lifecycle status. Zero is Biezacy, so an unset field reads as current. Values go
    /// across the service as numbers, so a change to one desynchronises clients that still hold the
    /// old set.
    /// </summary>
    [DataContract]
    public enum EStatusObiektu
    {
		/// <summary>
        /// Obiekt biezacy
        /// </summary>
		[EnumMember]
			Biezacy = 0,

		/// <summary>
        /// Obiekt archiwalny
        /// </summary>
		[EnumMember]
			Archiwalny = 1,

		/// <summary>
        /// Obiekt tymczasowo nowy
        /// </summary>
		[EnumMember]
			TymczasowoNowy = 2,

		/// <summary>
        /// Obiekt zablokowany
        /// </summary>
		[EnumMember]
			Zablokowany = 3,

		/// <summary>
        /// Obiekt tymczasowo historyczny
        /// </summary>
		[EnumMember]
			TymczasowoHistoryczny = 4,

		/// <summary>
        /// Obiekt zmieniony (do wyrysu)
        /// </summary>
		[EnumMember]
			Zmieniony = 5,

		/// <summary>
        /// Obiekt tymczasowo nowy i historyczny
        /// </summary>
		[EnumMember]
			TymczasowoNowoHistoryczny = 6,

		/// <summary>
        /// Obiekt zweryfikowany
        /// </summary>
		[EnumMember]
			Zweryfikowany = 7,

		/// <summary>
        /// Obiekt tymczasowo nowy usunięty
        /// </summary>
		[EnumMember]
			TymczasowoNowyUsuniety = 8,
    }
}
