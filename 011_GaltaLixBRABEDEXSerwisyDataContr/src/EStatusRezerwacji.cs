using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Reservation status. Zero is ESRDoWykorzystania, so a reservation without a set status reads
    /// as available. Keep the numeric values stable for serialized clients.
    /// </summary>
    [DataContract]
    public enum EStatusRezerwacji
    {
		/// <summary>
        /// Do wykorzystania
        /// </summary>
		[EnumMember]
			ESRDoWykorzystania = 0,

		/// <summary>
        /// Wykorzystany
        /// </summary>
		[EnumMember]
			ESRWykorzystany = 1,

		/// <summary>
        /// Zachowany
        /// </summary>
		[EnumMember]
			ESRZachowany = 2,

		/// <summary>
        /// Skasowany
        /// </summary>
		[EnumMember]
			ESRSkasowany = 3,
    }
}
