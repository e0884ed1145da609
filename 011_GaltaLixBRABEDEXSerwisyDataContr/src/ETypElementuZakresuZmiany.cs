using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Kind of element in a change scope. Zero is EDzialka, so an unset element type reads as a
    /// parcel. Values 0 to 6 are contiguous. Keep them stable because they are serialized.
    /// </summary>
    [DataContract]
    public enum ETypElementuZakresuZmiany
    {
		/// <summary>
        /// Działka
        /// </summary>
		[EnumMember]
			EDzialka = 0,

		/// <summary>
        /// Budynek
        /// </summary>
		[EnumMember]
			EBudynek = 1,

		/// <summary>
        /// Lokal
        /// </summary>
		[EnumMember]
			ELokal = 2,

		/// <summary>
        /// Podmiot ewidencyjny
        /// </summary>
		[EnumMember]
			EPodmiotEwid = 3,

		/// <summary>
        /// Dokument
        /// </summary>
		[EnumMember]
			EDokument = 4,

		/// <summary>
        /// Adres
        /// </summary>
		[EnumMember]
			EAdres = 5,

		/// <summary>
        /// Obrębu
        /// </summary>
		[EnumMember]
			EObreb = 6,
    }
}
