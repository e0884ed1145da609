/*
 * Carries one row of four Int64 keys (IDUSTAWIENIARAPORTYKLAUZULE, IDRAPORTU, IDKLAUZULI,
 * IDOPERATORA) and five strings WIERSZ1 to WIERSZ5 for WCF data-contract serialization. Each
 * property is a plain get/set over its private field, with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	/// <summary>
	/// No constructor is declared, so a new instance starts with every key at 0 and every WIERSZ
	/// string null until a caller sets them.
	/// </summary>
	[DataContract]
	public class R_USTAWIENIARAPORTYKLAUZULE
	{
		#region Pola
		private Int64 _IDUSTAWIENIARAPORTYKLAUZULE;
		private Int64 _IDRAPORTU;
		private Int64 _IDKLAUZULI;
		private Int64 _IDOPERATORA;
		/// <summary>
		/// The WIERSZ fields have no length or null rule here; whatever is assigned is serialized
		/// as is.
		/// </summary>
		private String _WIERSZ1;
		private String _WIERSZ2;
		private String _WIERSZ3;
		private String _WIERSZ4;
		private String _WIERSZ5;
		#endregion

		#region Metody Zbioru
		[DataMember]
		public Int64 IDUSTAWIENIARAPORTYKLAUZULE { get => _IDUSTAWIENIARAPORTYKLAUZULE; set => _IDUSTAWIENIARAPORTYKLAUZULE = value; }
		[DataMember]
		public Int64 IDRAPORTU { get => _IDRAPORTU; set => _IDRAPORTU = value; }
		[DataMember]
		public Int64 IDKLAUZULI { get => _IDKLAUZULI; set => _IDKLAUZULI = value; }
		[DataMember]
		public Int64 IDOPERATORA { get => _IDOPERATORA; set => _IDOPERATORA = value; }
		[DataMember]
		public String WIERSZ1 { get => _WIERSZ1; set => _WIERSZ1 = value; }
		[DataMember]
		public String WIERSZ2 { get => _WIERSZ2; set => _WIERSZ2 = value; }
		[DataMember]
		public String WIERSZ3 { get => _WIERSZ3; set => _WIERSZ3 = value; }
		[DataMember]
		public String WIERSZ4 { get => _WIERSZ4; set => _WIERSZ4 = value; }
		[DataMember]
		public String WIERSZ5 { get => _WIERSZ5; set => _WIERSZ5 = value; }
		#endregion
	}
}
