using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Egbil
{
    /// <summary>
    /// Which dictionary is being referred to. Members are named after dictionary identifiers and
    /// are contiguous from 0 to 11. Zero is S_FUNUZYTLOK, so an unset kind selects that dictionary.
    /// Keep the numbers fixed because callers send them over the service, and add new dictionaries
    /// at the end.
    /// </summary>
    [DataContract]
    public enum ERodzajSlownika
    {
		/// <summary>
        /// S_FUNUZYTLOK
        /// </summary>
		[EnumMember]
			S_FUNUZYTLOK = 0,

		/// <summary>
        /// S_FUNUZYTBUD
        /// </summary>
		[EnumMember]
			S_FUNUZYTBUD = 1,

		/// <summary>
        /// S_STATUSY_PODM_EW
        /// </summary>
		[EnumMember]
			S_STATUSY_PODM_EW = 2,

		/// <summary>
        /// S_RZEDYGRANIC
        /// </summary>
		[EnumMember]
			S_RZEDYGRANIC = 3,

		/// <summary>
        /// S_TYPWNIOSKUZMIAN
        /// </summary>
		[EnumMember]
			S_TYPWNIOSKUZMIAN = 4,

		/// <summary>
        /// S_RODZZMIAN
        /// </summary>
		[EnumMember]
			S_RODZZMIAN = 5,

		/// <summary>
        /// S_RODZDOK
        /// </summary>
		[EnumMember]
			S_RODZDOK = 6,

		/// <summary>
        /// S_KATEGORIADOK
        /// </summary>
		[EnumMember]
			S_KATEGORIADOK = 7,

		/// <summary>
        /// S_OZNKLASOZUYT
        /// </summary>
		[EnumMember]
			S_OZNKLASOZUYT = 8,

		/// <summary>
        /// S_STATUSY_BUDYNKOW
        /// </summary>
		[EnumMember]
			S_STATUSY_BUDYNKOW = 9,

		/// <summary>
        /// S_RODZAJE_WG_KST
        /// </summary>
		[EnumMember]
			S_RODZAJE_WG_KST = 10,

		/// <summary>
        /// S_KLASY_WG_PKOB
        /// </summary>
		[EnumMember]
			S_KLASY_WG_PKOB = 11,
    }
}
