using System.Runtime.Serialization;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Surface check result. There is no zero member, so a default field value of 0 matches no
    /// named status. The numbers are sent over the wire, so existing values must stay fixed.
    /// </summary>
    [DataContract]
    public enum EStatusKontroliPowierzchni
    {
		/// <summary>
        /// OK
        /// </summary>
		[EnumMember]
			OK = 1,

		/// <summary>
        /// Przekroczona maksymalna różnica błędu powierzchni
        /// </summary>
		[EnumMember]
			PrzekroczonaDPmax = 2,

		/// <summary>
        /// Brak odpowiednika w opisowce
        /// </summary>
		[EnumMember]
			BrakOdpowiednikaWOpisowce = 3,

		/// <summary>
        /// Brak odpowiednika w geometrii
        /// </summary>
		[EnumMember]
			BrakOdpowiednikaWGrafice = 4,
    }
}
