using System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA
{
	/// <summary>
	/// Identyfikator IIP
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class IdentyfikatorIIP
	{
		/// <summary>
		/// Prestrzeń nazw
		/// </summary>
		[DataMember(IsRequired = true)]
		public String PrzestrzenNazw { get; set; }
		/// <summary>
		/// Lokalny identyfikator
		/// </summary>
		[DataMember(IsRequired = true)]
		public String LokalnyId { get; set; }
		/// <summary>
		/// Wersja identyfikatora
		/// </summary>
		[DataMember(IsRequired = true)]
		public String WersjaId { get; set; }

		/// <summary>
		/// Zwraca identyfikator IIP
		/// </summary>
		/// <returns></returns>
		public string DajIdentyfikatorIip()
		{
			// Null or empty WersjaId drops the version part, e.g. "ns", "123", "" gives "ns:123",
			// while "ns", "123", "2" gives "ns:123:2".
			if (String.IsNullOrEmpty(WersjaId))
			{
				// A null PrzestrzenNazw or LokalnyId formats as an empty string, so the result can
				// start or end with a bare colon.
				return String.Format("{0}:{1}", PrzestrzenNazw, LokalnyId);
			}
			else
			{
				return String.Format("{0}:{1}:{2}", PrzestrzenNazw, LokalnyId, WersjaId);
			}
		}
	}

	/// <summary>
	/// Raport
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class Raport
	{
		/// <summary>
		/// Identyfikator zlecenia do którego należy raport
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
		/// <summary>
		/// Nazwa raportu
		/// </summary>
		[DataMember(IsRequired = true)]
		public String Nazwa { get; set; }
		/// <summary>
		/// Plik raportu
		/// </summary>
		[DataMember(IsRequired = true)]
		public byte[] PlikRaportu { get; set; }
	}

	/// <summary>
	/// Identyfikator zlecenia generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class IdentyfikatorZlecenia
	{
		/// <summary>
		/// Identyfikator systemowy zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public String IdentyfikatorSystemowyZlecenia { get; set; }
	}
}
