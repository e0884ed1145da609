/*
 * Holds one address with normalized text. Every string setter turns null into "" and trims, and
 * City, Street, HouseNumber, FlatNumber and Type are also upper-cased, so " main st " is stored as
 * "MAIN ST". PostCode and Post are only trimmed.
 */
using System;

namespace GaltaLix.REGON.Common
{
	public class REGONAddress
	{
		public string City
		{
			get
			{
				return m_city;
			}
			set
			{
				m_city = (value == null ? "" : value.Trim().ToUpper());
			}
		}

		public string Street
		{
			get
			{
				return m_street;
			}
			set
			{
				m_street = (value == null ? "" : value.Trim().ToUpper());	
			}
		}

		public string HouseNumber
		{
			get
			{
				return m_houseNo;
			}
			set
			{
				m_houseNo = (value == null ? "" : value.Trim().ToUpper());	
			}
		}

		public string FlatNumber
		{
			get
			{
				return m_flatNo;
			}
			set
			{
				m_flatNo = (value == null ? "" : value.Trim().ToUpper());	
			}
		}

		public string PostCode
		{
			get
			{
				return m_postCode;
			}
			set
			{
				m_postCode = (value == null ? "" : value.Trim());	
			}
		}

		public string Post
		{
			get
			{
				return m_post;
			}
			set
			{
				m_post = (value == null ? "" : value.Trim());	
			}
		}

		public string Type
		{
			get
			{
				return m_addressType;
			}
			set
			{
				m_addressType = (value == null ? "" : value.Trim().ToUpper());	
			}
		}

		//daty
		private DateTime m_dateRegisterIn;
		/// <summary>
		/// The three dates are plain DateTime values and stay DateTime.MinValue until they are set.
		/// </summary>
		public DateTime RegisterInDate
		{
			get
			{
				return m_dateRegisterIn;
			}
			set
			{
				m_dateRegisterIn = value;
			}
		}

		private DateTime m_dateRegistrationValidTill;
		public DateTime RegistrationValidTill
		{
			get
			{
				return m_dateRegistrationValidTill;
			}
			set
			{
				m_dateRegistrationValidTill = value;
			}
		}

		private DateTime m_dateRegisterOut;
		public DateTime RegisterOutDate
		{
			get
			{
				return m_dateRegisterOut;
			}
			set
			{
				m_dateRegisterOut = value;
			}
		}




		/// <summary>
		/// These start as empty strings, so every string getter returns non-null text even before
		/// any setter runs.
		/// </summary>
		private string m_city = "", m_street = "", m_houseNo = "", m_flatNo = "", m_addressType = "", m_postCode = "", m_post = "";
	}
}
