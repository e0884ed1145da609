using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Soil type. Each member sets an explicit EnumMember Value equal to its name. Renaming a
    /// member in code therefore does not change the wire name, but editing a Value string does, and
    /// that breaks existing clients. Zero means undetermined.
    /// </summary>
    [DataContract]
    public enum ETypGleby
    {
		/// <summary>
        /// nieokreślony
        /// </summary>
		[EnumMember(Value = "Nieokreslony")]
			Nieokreslony = 0,

		/// <summary>
        /// gleby orne górskie
        /// </summary>
		[EnumMember(Value = "GlebyOrneGor")]
			GlebyOrneGor = 1,

		/// <summary>
        /// gleby orne nizinne i wyżynne
        /// </summary>
		[EnumMember(Value = "GlebyOrneNizWyz")]
			GlebyOrneNizWyz = 2,

		/// <summary>
        /// gleby łąk i pastwisk górskie
        /// </summary>
		[EnumMember(Value = "GlebyLakIPasGor")]
			GlebyLakIPasGor = 3,

		/// <summary>
        /// gleby łąk i pastwisk nizinne i wyżynne
        /// </summary>
		[EnumMember(Value = "GlebyLakIPasNizWyz")]
			GlebyLakIPasNizWyz = 4,

		/// <summary>
        /// gleby leśne górskie
        /// </summary>
		[EnumMember(Value = "GlebyLesneGor")]
			GlebyLesneGor = 5,

		/// <summary>
        /// gleby leśne nizinne i wyżynne
        /// </summary>
		[EnumMember(Value = "GlebyLesneNizWyz")]
			GlebyLesneNizWyz = 6,
    }
}
