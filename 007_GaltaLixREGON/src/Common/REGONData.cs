/*
 * Record for one registered entity. REGON, ShortName and FullName ignore null and keep their
 * previous value. The two names are upper-cased but not trimmed, while NIP turns null into "".
 */
using System;

namespace GaltaLix.REGON.Common
{
	public class REGONData
	{

		public string REGON
		{
			get
			{
				return m_REGON;
			}
			set
			{
				if (value != null)
					m_REGON = value;
			}
		}

		public string ShortName
		{
			get
			{
				return m_shortName;
			}
			set
			{
				if (value != null)
					m_shortName = value.ToUpper();
			}
		}

		public string FullName
		{
			get
			{
				return m_fullName;
			}
			set
			{
				if (value != null)
					m_fullName = value.ToUpper();
			}
		}

		private REGONAddress m_address;
		/// <summary>
		/// The address is created on first read, so this getter never returns null. Assigning null
		/// just makes the next read create an empty address.
		/// </summary>
		public REGONAddress Address
		{
			get
			{
				if (m_address == null)
				{
					m_address = new REGONAddress();
				}
				return m_address;
			}
			set
			{
				m_address = value;
			}
		}

		public string NIP
		{
			get
			{
				return m_nip;
			}
			set
			{
				m_nip = (value == null) ? "" : value; 
			}
		}

		private object m_additionalInfo;
		public object AdditionalInfo
		{
			get
			{
				return m_additionalInfo;
			}
			set
			{
				m_additionalInfo = value;
			}
		}

		private string 
			m_REGON = "",	
			m_shortName = "", 
			m_fullName = "", 
			m_nip = "";
	}
}
