/*
 * Carries one password-history row of PASSWORDID, USERID, PASS, DATE_MODIFIED and ISACTIVE as a
 * data contract, with plain get/set properties and no constructor.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ObiektyBazyDanych.Adm
{
	[DataContract]
	public class UR_PASSWORD_HISTORY
	{
		#region Pola
		private Int64 _PASSWORDID;
		private Int64 _USERID;
		private String _PASS;
		/// <summary>
		/// DATE_MODIFIED is a non-nullable DateTime, so an unset instance carries DateTime.MinValue
		/// rather than null, and the Int64 ids and ISACTIVE start at 0.
		/// </summary>
		private DateTime _DATE_MODIFIED;
		private Int32 _ISACTIVE;
		#endregion

		#region Metody Zbioru
		[DataMember]
		public Int64 PASSWORDID { get => _PASSWORDID; set => _PASSWORDID = value; }
		[DataMember]
		public Int64 USERID { get => _USERID; set => _USERID = value; }
		[DataMember]
		public String PASS { get => _PASS; set => _PASS = value; }
		[DataMember]
		public DateTime DATE_MODIFIED { get => _DATE_MODIFIED; set => _DATE_MODIFIED = value; }
		[DataMember]
		public int ISACTIVE { get => _ISACTIVE; set => _ISACTIVE = value; }
		#endregion
	}
}
