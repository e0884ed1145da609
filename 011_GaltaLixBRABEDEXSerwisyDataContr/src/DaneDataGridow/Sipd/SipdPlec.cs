/*
 * Defines the two values of a person's sex code in Sipd data, usable by both data-contract and
 * runtime serialization.
 */
using System;
using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    /// <summary>
    /// Data-contract serialization sends member names, so renaming breaks clients; runtime
    /// serialization keeps the numbers, so 0 and 1 must stay fixed.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum SipdPlec
    {
		/// <summary>
        /// Mężczyzna
        /// </summary>
		[EnumMember]
			Mezczyzna = 0,

		/// <summary>
        /// Kobieta
        /// </summary>
		[EnumMember]
			Kobieta = 1,
    }
}
