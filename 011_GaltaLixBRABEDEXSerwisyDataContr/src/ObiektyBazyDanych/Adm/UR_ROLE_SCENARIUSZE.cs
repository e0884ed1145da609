/*
 * Links a ROLEID to a SCENARIUSZID under its own ROLE_SCENARIUSZE_ID key as a data contract of
 * three non-nullable Int64 properties, each defaulting to 0 since no constructor is declared.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
	public class UR_ROLE_SCENARIUSZE
	{
		#region Pola
		private Int64 _ROLE_SCENARIUSZE_ID;
		private Int64 _ROLEID;
		private Int64 _SCENARIUSZID;
		#endregion

		#region Metody Zbioru
		[DataMember]
		public Int64 ROLE_SCENARIUSZE_ID { get => _ROLE_SCENARIUSZE_ID; set => _ROLE_SCENARIUSZE_ID = value; }
		[DataMember]
		public Int64 ROLEID { get => _ROLEID; set => _ROLEID = value; }
		[DataMember]
		public Int64 SCENARIUSZID { get => _SCENARIUSZID; set => _SCENARIUSZID = value; }
		#endregion
	}
}
