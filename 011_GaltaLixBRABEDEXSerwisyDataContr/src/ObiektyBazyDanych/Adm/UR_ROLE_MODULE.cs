/*
 * Links a ROLEID to a MODULID under its own ROLEMODULID key as a data contract of three
 * non-nullable Int64 properties, which start at 0 since no constructor is declared.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
	public class UR_ROLE_MODULE
	{
		#region Pola
		private Int64 _ROLEMODULID;
		private Int64 _ROLEID;
		private Int64 _MODULID;
		#endregion

		#region Metody Zbioru
		[DataMember]
		public Int64 ROLEMODULID { get => _ROLEMODULID; set => _ROLEMODULID = value; }
		[DataMember]
		public Int64 ROLEID { get => _ROLEID; set => _ROLEID = value; }
		[DataMember]
		public Int64 MODULID { get => _MODULID; set => _MODULID = value; }
		#endregion
	}
}
