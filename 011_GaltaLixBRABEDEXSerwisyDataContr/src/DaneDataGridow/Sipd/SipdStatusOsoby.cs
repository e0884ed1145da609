/*
 * Defines whether a person in Sipd data is a citizen (0) or a foreigner (1), for both
 * data-contract and runtime serialization.
 */
using System;
using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Sipd
{
    /// <summary>
    /// A value outside 0 or 1 cast to this enum has no EnumMember name, so data-contract
    /// serialization cannot write it.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum SipdStatusOsoby
    {
		/// <summary>
        /// Obywatel
        /// </summary>
		[EnumMember]
			Obywatel = 0,

		/// <summary>
        /// Cudzoziemiec
        /// </summary>
		[EnumMember]
			Cudzoziemiec = 1,
    }
}
