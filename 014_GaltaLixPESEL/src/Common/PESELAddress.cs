/*
 * Holds one address of a person as plain properties. Every string setter trims its value and turns
 * null into an empty string, and the fields start empty, so the string getters never return null.
 */
using System;

namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Represents one of a person's addresses.
	/// </summary>
	[Serializable]
	public class PESELAddress
	{
		#region Nested Types
		public PESELAddress()
		{
		}
		#endregion

		#region Properties

		public string City
		{
			get {return m_city;}
			// For example, setting "  Warsaw " stores "Warsaw".
			set {m_city=value==null?"":value.Trim();}
		}

		public string Street
		{
			get {return m_street;}
			set {m_street=value==null?"":value.Trim();}
		}

		public string HouseNumber
		{
			get {return m_houseNo;}
			set {m_houseNo=value==null?"":value.Trim();}
		}

		public string FlatNumber
		{
			get {return m_flatNo;}
			set {m_flatNo=value==null?"":value.Trim();}
		}

		public string Type
		{
			get {return m_addressType;}
			set {m_addressType=value==null?"":value.Trim();}
		}

		public string PostCode
		{
			get {return m_postCode;}
			set {m_postCode=value==null?"":value.Trim();}
		}

		public string Post
		{
			get {return m_post;}
			set {m_post=value==null?"":value.Trim();}
		}

		/// <summary>
		/// The date fields are not set by the constructor, so an unset date reads as
		/// DateTime.MinValue; nothing here marks a date as absent.
		/// </summary>
		public DateTime RegisterInDate
		{
			get {return m_dateRegisterIn;}
			set {m_dateRegisterIn=value;}
		}

		public DateTime RegistrationValidTill
		{
			get {return m_dateRegistrationValidTill;}
			set {m_dateRegistrationValidTill=value;}
		}

		public DateTime RegisterOutDate
		{
			get {return m_dateRegisterOut;}
			set {m_dateRegisterOut=value;}
		}

		#endregion


		#region Fields

		private string m_city = "";
		private string m_street = "";
		private string m_houseNo = "";
		private string m_flatNo = "";
		private string m_addressType = "";
		private string m_postCode = "";
		private string m_post = "";
		private DateTime m_dateRegisterIn;
		private DateTime m_dateRegistrationValidTill;
		private DateTime m_dateRegisterOut;
		#endregion

	}
}
