using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Osrodek
{
    /// <summary>
    /// Scope in which numbers must be unique. Zero is EUnikatowoscPowiatu, so an unset value means
    /// unique within the county. The namespace differs from the folder in the file's path.
    /// </summary>
    [DataContract]
    public enum ETypUnikatowosciNumeracjiKERG
    {
		/// <summary>
        /// Numeracja unikalna powiatu
        /// </summary>
		[EnumMember]
			EUnikatowoscPowiatu = 0,

		/// <summary>
        /// Numeracja unikalna gminy
        /// </summary>
		[EnumMember]
			EUnikatowoscGminy = 1,

		/// <summary>
        /// Numeracja unikalna sekcji mapy
        /// </summary>
		[EnumMember]
			EUnikatowoscSekcjiMapy = 2,
    }
}
