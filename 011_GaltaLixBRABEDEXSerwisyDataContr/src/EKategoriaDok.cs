using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
	/// <summary>
	/// Enumerator określający kategorię dokumentu.
	/// </summary>
	[DataContract]
	public enum EKategoriaDok
	{
		/// <summary>
		/// Dokumenty operatu.
		/// </summary>
		[EnumMember]
		EKDOperat = 0x1,
		/// <summary>
		/// Dokumenty podstawowe zmian.
		/// </summary>
		[EnumMember]
		EKDPodstZmian = 0x2,
		/// <summary>
		/// Dokumenty podstawowe własności.
		/// </summary>
		[EnumMember]
		EKDPodstWlasn = 0x4,
		/// <summary>
		/// Pozostałe dokumenty.
		/// </summary>
		[EnumMember]
		EKDInne = 0x8
	}
}
