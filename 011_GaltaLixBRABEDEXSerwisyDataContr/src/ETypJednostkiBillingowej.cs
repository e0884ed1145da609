using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Billing unit type. Nieustalony is -1, so the default value 0 matches no member and must not
    /// be taken as undetermined. An unknown unit has to be set to -1 explicitly.
    /// </summary>
    [DataContract]
    public enum ETypJednostkiBillingowej
    {
		/// <summary>
        /// Nieustaiony
        /// </summary>
		[EnumMember]
			Nieustalony = -1,

		/// <summary>
        /// Działka
        /// </summary>
		[EnumMember]
			Dzialka = 1,

		/// <summary>
        /// Budynek
        /// </summary>
		[EnumMember]
			Budynek = 2,

		/// <summary>
        /// Lokal
        /// </summary>
		[EnumMember]
			Lokal = 3,

		/// <summary>
        /// Jedn. Rej.
        /// </summary>
		[EnumMember]
			JR = 4,

		/// <summary>
        /// Pow. mapy w metrach kwadratowych
        /// </summary>
		[EnumMember]
			PowMapyM2 = 5,

		/// <summary>
        /// Osoba
        /// </summary>
		[EnumMember]
			Osoba = 6,

		/// <summary>
        /// Instytycja
        /// </summary>
		[EnumMember]
			Instytucja = 7,

		/// <summary>
        /// Obręb
        /// </summary>
		[EnumMember]
			Obreb = 8,
    }
}
