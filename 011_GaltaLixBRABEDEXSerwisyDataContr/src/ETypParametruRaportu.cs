using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Report parameter type. Zero is ETPRLogiczny, so a parameter whose type was never set is
    /// treated as boolean. The values are contiguous from 0 to 6 and serialized as numbers.
    /// </summary>
    [DataContract]
    public enum ETypParametruRaportu
    {
		/// <summary>
        /// ETPRLogiczny
        /// </summary>
		[EnumMember]
			ETPRLogiczny = 0,

		/// <summary>
        /// ETPRLiczbowy
        /// </summary>
		[EnumMember]
			ETPRLiczbowy = 1,

		/// <summary>
        /// ETPRTekstowy
        /// </summary>
		[EnumMember]
			ETPRTekstowy = 2,

		/// <summary>
        /// ETPRKlauzula
        /// </summary>
		[EnumMember]
			ETPRKlauzula = 3,

		/// <summary>
        /// ETPRLista
        /// </summary>
		[EnumMember]
			ETPRLista = 4,

		/// <summary>
        /// ETPRMemo
        /// </summary>
		[EnumMember]
			ETPRMemo = 5,

		/// <summary>
        /// ETPRDlugiTekst
        /// </summary>
		[EnumMember]
			ETPRDlugiTekst = 6,

		[EnumMember]
			ETPRTekstowyListaPozycji = 7,

		[EnumMember]
			ETPRTekstowyListaDlugoscPubliczna = 8,
    }
}
