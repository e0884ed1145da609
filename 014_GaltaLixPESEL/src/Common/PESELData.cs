/*
 * Carries one person's record, used both as a query pattern for Find and as the record passed to
 * insert, update and delete. Compound surnames are held as two parts each: LastName, FamilyName
 * and MothersMaidenName join their parts with a hyphen on read and split them on write. The
 * name-part setters and the field initializers keep those parts non-null, which concatenateName
 * depends on, while the other string setters store what they are given, null included.
 */
using System;
using GaltaLix.PESEL.Common.SpecializedCollections;

namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Holder of information about a PESEL object.
	/// Is used to perform queries and updates in the database.
	/// </summary>
	[Serializable]
	public class PESELData
	{
		#region Nested Types

		public PESELData()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// Stored as given, with no format or checksum check.
		/// </summary>
		public string PESEL
		{
			get 
			{
				return m_PESEL;
			}
			set 
			{
				m_PESEL=value;
			}
		}

		public string FirstName
		{
			get 
			{
				return m_firstName;
			}
			set 
			{
				m_firstName=value;
			}
		}

		public string SecondName
		{
			get 
			{
				return m_middleName;
			}
			set 
			{
				m_middleName=value;
			}
		}

		public string LastName
		{
			// Joins LastName1 and LastName2, so setting "A-B-C" reads back as "A-B-C", and a later
			// set of "A" reads back as "A" because the setter empties LastName2.
			get 
			{
				return concatenateName(LastName1,LastName2);
			}
			// The value is split at the first hyphen only: "A-B-C" gives LastName1 "A" and
			// LastName2 "B-C". Without a hyphen, LastName2 is emptied. A null value throws.
			set 
			{
				string[] names = value.Split("-".ToCharArray(),2);
				LastName1 = names[0];
				if (names.Length > 1)
				{
					LastName2 = names[1];
				}
				else
				{
					LastName2 = "";
				}
			}
		}

		public string LastName1
		{
			get 
			{
				return m_lastName1;
			}
			set 
			{
				// Null becomes an empty string here, because concatenateName reads Length and
				// would throw on null.
				m_lastName1 = value==null?"":value;
			}
		}

		public string LastName2
		{
			get 
			{
				return m_lastName2;
			}
			set 
			{
				m_lastName2 = value==null?"":value;
			}
		}

		/// <summary>
		/// Not set by the constructor, so an unset date reads as DateTime.MinValue.
		/// </summary>
		public DateTime DateOfBirth
		{
			get 
			{
				return m_dateOfBirth;
			}
			set 
			{
				m_dateOfBirth=value;
			}
		}

		public string PlaceOfBirth
		{
			get 
			{
				return m_placeOfBirth;
			}
			set 
			{
				m_placeOfBirth=value;
			}
		}

		public string FamilyName
		{
			get 
			{
				// Joined the same way as LastName.
				return concatenateName(FamilyName1,FamilyName2);
			}
			set 
			{
				// Same split rule as LastName, including the emptied second part when there is no
				// hyphen.
				string[] names = value.Split("-".ToCharArray(),2);
				FamilyName1 = names[0];
				if (names.Length > 1)
				{
					FamilyName2 = names[1];
				}
				else
				{
					FamilyName2 = "";
				}

			}
		}
		
		public string FamilyName1
		{
			get 
			{
				return m_familyName1;
			}
			set 
			{
				m_familyName1 = value==null?"":value;
			}
		}
		
		public string FamilyName2
		{
			get 
			{
				return m_familyName2;
			}
			set 
			{
				m_familyName2 = value==null?"":value;
			}
		}

		/// <summary>
		/// Stored as given, null included, unlike the name-part setters.
		/// </summary>
		public string FathersFirstName
		{
			get 
			{
				return m_fathersFirstName;
			}
			set 
			{
				m_fathersFirstName=value;
			}
		}

		public string MothersFirstName
		{
			get 
			{
				return m_mothersFirstName;
			}
			set 
			{
				m_mothersFirstName=value;
			}
		}

		public string MothersMaidenName
		{
			get 
			{
				return concatenateName(MothersMaidenName1,MothersMaidenName2);
			}
			set 
			{
				// Same split rule as LastName, including the emptied second part when there is no
				// hyphen.
				string[] names = value.Split("-".ToCharArray(),2);
				MothersMaidenName1 = names[0];
				if (names.Length > 1)
				{
					MothersMaidenName2 = names[1];
				}
				else
				{
					MothersMaidenName2 = "";
				}
			}
		}

		public string MothersMaidenName1
		{
			get 
			{
				return m_mothersMaidenName1;
			}
			set 
			{
				m_mothersMaidenName1 = value==null?"":value;
			}
		}
		public string MothersMaidenName2
		{
			get 
			{
				return m_mothersMaidenName2;
			}
			set 
			{
				m_mothersMaidenName2 = value==null?"":value;
			}
		}

		public string Citizenship
		{
			get 
			{
				return m_citizenship;
			}
			set 
			{
				m_citizenship=value;
			}
		}

		public string Sex
		{
			get 
			{
				return m_sex;
			}
			set 
			{
				m_sex=value;
			}
		}

		/// <summary>
		/// Held as text, not as a bool; no values are checked here.
		/// </summary>
		public string IsAlive
		{
			get 
			{
				return m_isAlive;
			}
			set 
			{
				m_isAlive=value;
			}
		}

		public string ContactAddress
		{
			get 
			{
				return m_contactAddress;
			}
			set 
			{
				m_contactAddress=value;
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
				m_nip=value;
			}
		}

		/// <summary>
		/// Like DateOfBirth, this reads as DateTime.MinValue until it is set.
		/// </summary>
		public DateTime DateOfDeath
		{
			get 
			{
				return m_dateOfDeath;
			}
			set 
			{
				m_dateOfDeath=value;
			}
		}

		public string DocumentType
		{
			get 
			{
				return m_documentType;
			}
			set 
			{
				m_documentType=value;
			}
		}

		public string DocumentNumber
		{
			get 
			{
				return m_documentNumber;
			}
			set 
			{
				m_documentNumber=value;
			}
		}

		public PESELAddressCollection Addresses
		{
			get 
			{
				// Created on first read, so the getter never returns null; assigning null makes
				// the next read create a fresh empty collection.
				if (m_addresses==null)
				{
					m_addresses = new PESELAddressCollection();
				}
				return m_addresses;
			}
			set 
			{
				m_addresses = value;
			}
		}

		/// <summary>
		/// Untyped slot carried along with the record; nothing in this class reads it.
		/// </summary>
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
		#endregion

		/// <summary>
		/// Examples: ("A", "B") gives "A-B"; ("A", "") gives "A"; ("", "B") gives "B" with no
		/// leading hyphen.
		/// </summary>
		private static string concatenateName(string name1, string name2)
		{
			if (name1.Length == 0)
			{
				return name2;
			}
			else if (name2.Length>0)
			{
				return name1 + "-" + name2;
			}
			else
			{
				return name1;
			}
		}

		#region Fields
		/// <summary>
		/// Strings start empty rather than null, so a fresh record used as a Find pattern has no
		/// non-empty fields.
		/// </summary>
		private string m_PESEL = "";
		private string m_lastName1 = "";
		private string m_lastName2 = "";
		private string m_firstName = "";
		private string m_middleName = "";
		private DateTime m_dateOfBirth;
		private string m_placeOfBirth = "";
		private string m_familyName1 = "";
		private string m_familyName2= "";
		private string m_fathersFirstName = "";
		private string m_mothersFirstName = "";
		private string m_mothersMaidenName1 = "";
		private string m_mothersMaidenName2 = "";
		private string m_citizenship = "";
		private string m_sex = "";
		private string m_isAlive = "";
		private string m_contactAddress = "";
		private string m_nip = "";
		private DateTime m_dateOfDeath;
		private string m_documentType = "";
		private string m_documentNumber = "";
		/// <summary>
		/// Left null until Addresses is first read.
		/// </summary>
		private PESELAddressCollection m_addresses;
		private object m_additionalInfo;
		#endregion

	}
}
