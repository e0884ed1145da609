/*
 * Report output formats as a data contract. Members have implicit numbers from 0 to 10 in
 * declaration order, so inserting one in the middle shifts every later value. Each Description
 * text comes from System.ComponentModel and can be shown to users.
 */
using System.Runtime.Serialization;
using System.ComponentModel;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
	/// <summary>
	/// Formaty raportow
	/// </summary>
	[DataContract]
	public enum EFormatRaport
	{
		/// <summary>
		/// Format nieokreślony - domyslny
		/// </summary>
		[EnumMember]
		[Description("Format nieokreślony.")]
		EFormat_Nieokreslony,
		/// <summary>
		/// EFormat_Pdf is 1, and each following member counts up by one, up to EFormat_Zip at 10.
		/// </summary>
		[EnumMember]
		[Description("Portable Document Format - PDF")]
		EFormat_Pdf,
		[EnumMember]
		[Description("Rich Text Format - RTF")]
		EFormat_Rtf,
		[EnumMember]
		[Description("Microsoft Excel Format - XLS")]
		EFormat_Xls,
		[EnumMember]
		[Description("XML")]
		EFormat_Xml,
		[EnumMember]
		[Description("SWDE")]
		EFormat_Swde,
		[EnumMember]
		[Description("TXT")]
		EFormat_Txt,
		[EnumMember]
		[Description("GML")]
		EFormat_Gml,
		[EnumMember]
		[Description("CSV")]
		EFormat_Csv,
		[EnumMember]
		[Description("SHP")]
		EFormat_Shp,
		[EnumMember]
		[Description("ZIP")]
		EFormat_Zip,
	};
}
