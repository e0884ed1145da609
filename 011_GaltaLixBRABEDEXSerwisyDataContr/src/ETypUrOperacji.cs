using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Operation type. The values jump from 306 to 312 and from 314 to 401, and 0 matches no
    /// member. A cast from an arbitrary number can give an undefined value, so check the number
    /// before relying on the result.
    /// </summary>
    [DataContract]
    public enum ETypUrOperacji
    {
		/// <summary>
        /// Wydruki map
        /// </summary>
		[EnumMember]
			WydrukiMap = 305,

		/// <summary>
        /// Wydanie wypisu i wyrysu
        /// </summary>
		[EnumMember]
			Wysrys = 306,

		/// <summary>
        /// Wyszukiwanie działek
        /// </summary>
		[EnumMember]
			WyszukiwanieDzialek = 312,

		/// <summary>
        /// Wyszukiwanie budynków
        /// </summary>
		[EnumMember]
			WyszukiwanieBudynkow = 313,

		/// <summary>
        /// Wyszukiwanie lokali
        /// </summary>
		[EnumMember]
			WyszukiwanieLokali = 314,

		/// <summary>
        /// Zapytania do NKW
        /// </summary>
		[EnumMember]
			ZapytaniaDoNKW = 401,
    }
}
