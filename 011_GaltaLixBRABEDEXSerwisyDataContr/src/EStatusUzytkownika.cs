using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// User status. Zero is Aktywny, so an unset field means an active user. Permanent and
    /// temporary blocking are separate values (2 and 3), and a check against one does not cover the
    /// other.
    /// </summary>
    [DataContract]
    public enum EStatusUzytkownika
    {
		/// <summary>
        /// Aktywny
        /// </summary>
		[EnumMember]
			Aktywny = 0,

		/// <summary>
        /// Nieaktywny
        /// </summary>
		[EnumMember]
			Nieaktywny = 1,

		/// <summary>
        /// Zablokowany trwale
        /// </summary>
		[EnumMember]
			Zablokowany = 2,

		/// <summary>
        /// Zablokowany czasowo
        /// </summary>
		[EnumMember]
			Zablokowany_czasowo = 3,
    }
}
