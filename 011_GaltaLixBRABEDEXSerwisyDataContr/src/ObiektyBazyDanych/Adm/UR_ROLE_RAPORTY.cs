/*
 * Links a ROLEID to a RAPORTID under its own ROLERAPORTYID key as a data contract of three
 * non-nullable Int64 properties that default to 0 with no constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
	public class UR_ROLE_RAPORTY
	{
		#region Pola
		private Int64 _ROLERAPORTYID;
		private Int64 _ROLEID;
		private Int64 _RAPORTID;
		#endregion

		#region Metody Zbioru
		[DataMember]
		public Int64 ROLERAPORTYID { get => _ROLERAPORTYID; set => _ROLERAPORTYID = value; }
		[DataMember]
		public Int64 ROLEID { get => _ROLEID; set => _ROLEID = value; }
		[DataMember]
		public Int64 RAPORTID { get => _RAPORTID; set => _RAPORTID = value; }
		#endregion
	}
}
