using System;
using System.Runtime.Serialization;

namespace Pelrenor.JALLANIA.Broker.Definicje.RaportyJALLANIA.InterfejsRaportyJALLANIA
{
	#region Raport rozbieżności danych
	/// <summary>
	/// Identyfikator zlecenia generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieRaportuRozbieznosciDanychObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zlecenie generowania raportu rozbieżności danych
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieRaportuRozbieznosciDanychObiektZapytania
	{
		/// <summary>
		/// Lokalny identyfikator jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public String IdentyfikatorJednostkiEwidencyjnej { get; set; }
		/// <summary>
		/// Identyfikator IIP jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIPJednostkiEwidencyjnej { get; set; }

	}
	#endregion

	#region Raport zbiorczych informacji o lokalach

	/// <summary>
	/// Identyfikator zlecenia generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOLokalachObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}

	/// <summary>
	/// Identyfikator zlecenia generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}


	/// <summary>
	/// Obiekt wymiany na zlecenie generowania zbiorczej informacji o lokalach
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOLokalachObiektZapytania
	{
		/// <summary>
		/// Lokalny identyfikator jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public String IdentyfikatorJednostkiEwidencyjnej { get; set; }
		/// <summary>
		/// Identyfikator IIP jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIPJednostkiEwidencyjnej { get; set; }

	}

	/// <summary>
	/// Obiekt wymiany na zlecenie generowania zbiorczej informacji o budynkach
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOBudynkachObiektZapytania
	{
		/// <summary>
		/// Lokalny identyfikator jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public String IdentyfikatorJednostkiEwidencyjnej{get;set;}
		/// <summary>
		/// Identyfikator IIP jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIPJednostkiEwidencyjnej{get;set;}
	}
	#endregion

	#region Raport zbiorczych informacji o gruntach

	/// <summary>
	/// Identyfikator zlecenia generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOGruntachObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zlecenie generowania zbiorczej informacji o gruntach
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieZbiorczejInformacjiOGruntachObiektZapytania
	{
		/// <summary>
		/// Lokalny identyfikator jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public String IdentyfikatorJednostkiEwidencyjnej { get; set; }
		/// <summary>
		/// Identyfikator IIP jednostki ewidencyjnej
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIPJednostkiEwidencyjnej { get; set; }

	}
	#endregion

	#region Pobierz listę wykonanych zleceń generowania raportów

	/// <summary>
	/// Obiekt wymiany na odpowiedź otrzymania informacji o złożonych zleceniach generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class PobierzListeWykonanychZlecenGenerowaniaRaportuObiektOdpowiedzi
	{
		/// <summary>
		/// Lista identyfikatorów zleceń
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia[] ListaWykonanychZlecenGenerowaniaRaportu { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zapytanie otrzymania informacji o złożonych zleceniach generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class PobierzListeWykonanychZlecenGenerowaniaRaportuObiektZapytania
	{
		/// <summary>
		/// Typ raportu
		/// </summary>
		[DataMember(IsRequired = true)]
		public ERodzajRaportu RodzajRaportu { get; set; }
		/// <summary>
		/// Data od kiedy ma być wyszukiwanie
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime DataOd { get; set; }
		/// <summary>
		/// Data do kiedy ma być wyszukiwanie
		/// </summary>
		[DataMember(IsRequired = true)]
		public DateTime DataDo { get; set; }
	}
	#endregion

	#region Pobierz raport

	/// <summary>
	/// Obiekt wymiany na odpowiedź generowania raportu
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class PobierzRaportObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
		/// <summary>
		/// Wygenerowany raport
		/// </summary>
		[DataMember(IsRequired = true)]
		public Raport Raport { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zapytanie o wygenerowany raport
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class PobierzRaportObiektZapytania
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}
	#endregion

	#region Raport wypisu z rejestru lokali
	/// <summary>
	/// Obiekt odpowiedzi na zlecenie generowania raportu wypisu z rejestru lokali
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruLokaliObiektOdpowiedzi
	{
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zapytanie wypisu z rejestru lokali
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruLokaliObiektZapytania
	{
		/// <summary>
		/// Identyfikator lokalny lokalu
		/// </summary>
		[DataMember(IsRequired = false)]
		public string IdentyfikatorLokalu { get; set; }
		/// <summary>
		/// Identyfikator IIP lokalu
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIP { get; set; }
	}
	#endregion

	#region Raport wypisu z rejestru budynków
	/// <summary>
	/// Obiekt odpowiedzi na zlecenie generowania raportu wypisu z rejestru budynków
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruBudynkowObiektOdpowiedzi
	{
		
		/// <summary>
		/// Identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}

	/// <summary>
	/// Obiekt wymiany na zapytanie wypisu z rejestru budynków
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruBudynkowObiektZapytania
	{
		/// <summary>
		/// Identyfikator lokalny budynku
		/// </summary>
		[DataMember(IsRequired = false)]
		public string IdentyfikatorBudynku { get; set; }
		/// <summary>
		/// Identyfikator IIP budynku
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIP { get; set; }
	}
	#endregion

	#region Raport wypisu z rejestru działek

	/// <summary>
	/// Obiekt wymiany na odpowiedź generowania raportu wypisu z rejestru działek
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruGrunktowObiektOdpowiedzi
	{
		/// <summary>
		/// Zawiera utworzony identyfikator zlecenia
		/// </summary>
		[DataMember(IsRequired = true)]
		public IdentyfikatorZlecenia IdentyfikatorZlecenia { get; set; }
	}
	/// <summary>
	/// Obiekt wymiany na zapytanie wypisu z rejestru działek
	/// </summary>
	[DataContract(Namespace = "pl.gov.gugik.jallania.raporty")]
	public class ZlecGenerowanieWypisuZRejestruGrunktowObiektZapytania
	{
		/// <summary>
		/// Identyfikator lokalny działki
		/// </summary>
		[DataMember(IsRequired = false)]
		public string IdentyfikatorDzialki { get; set; }
		/// <summary>
		/// Identyfikator IIP działki
		/// </summary>
		[DataMember(IsRequired = false)]
		public IdentyfikatorIIP IdentyfikatorIIP { get; set; }
	}
	#endregion
}
