using System;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using System.Data;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// EXPERIMENTAL - deklaracja wewnętrznego API, może ulec modyfikacji.
	/// 
	/// Kontrola zależności atrybutowych w bazie danych, w ramach jednej tabeli.
	/// Kontrola polega na sprawdzeniu dla każdego wiersza kontrolowanej tabeli, czy wartość w
	/// określonej kolumnie jest zgodna z wartościami tej kolumny dla wierszy powiązanych z przeglądanym
	/// wierszem za pośrednictwem wzorcowego klucza obcego określonego w podstawowym API kontroli
	/// semantycznej. {<br />}
	/// Pierwsza (w ramach wiersza tabeli wzorcowej) wartość różna od NULL przyjmowana jest za wzorcową.
	/// Jeżeli kolumna, której wartości podlegają kontroli, w każdym z wierszy zawiera wartość wyłącznie NULL,
	/// wszystkie wartości są w ramach wiersza tabeli wzorcowej uznawane za zgodne. {<br />}
	/// Do dokonania kontroli w ramach PVCS-EGB-2009 wykorzystane będą wzorcowe klucze obce
	/// zaimplementowane w API kontroli semantycznej.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaZaleznosciAtrybutowych")]
	public class KontrolaZaleznosciAtrybutowych : BazowaKontrolaZaleznosciAtrybutowych
	{
		/// <summary>
		/// Nazwa ocenianej tabeli.
		/// </summary>
		[DefinitionXmlAttributeName("tabela", Required = true)]
		private string _nazwaTabeli;

		/// <summary>
		/// Nazwa tabeli traktowanej jako tabela główna - wprowadzona do definicji dla tworzenia definicji kontroli,
		/// w których tabelą główną może być tabela Działka lub inna.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaGlowna", Required = false)]
		private string _nazwaTabeliGlownej;

		[DefinitionXmlAttributeName("kontroluj", Required = false)]
		private string _strFiltrNaPodstawieCykluZycia;

		public KontrolaZaleznosciAtrybutowych(string id, string nazwaTabeli)
			: base(id)
		{
			// Only null is rejected, so an empty table name is accepted here and in the setter.
			// The lookup then simply finds no table.
			if (nazwaTabeli == null)
				throw new ArgumentNullException("nazwaTabeli");
			_nazwaTabeli = nazwaTabeli;
			FiltrNaPodstawieCykluZycia = FiltrNaPodstawieCykluZycia.Aktualne;
		}

		public KontrolaZaleznosciAtrybutowych(System.Xml.XmlElement controlDefinitionElement)
			: base(controlDefinitionElement)
		{
			// With no "kontroluj" attribute, the check covers current data. Otherwise the text is
			// parsed ignoring case, and an unknown value throws.
			if (String.IsNullOrEmpty(_strFiltrNaPodstawieCykluZycia))
				FiltrNaPodstawieCykluZycia = FiltrNaPodstawieCykluZycia.Aktualne;
			else
				FiltrNaPodstawieCykluZycia = (FiltrNaPodstawieCykluZycia)
					Enum.Parse(typeof(FiltrNaPodstawieCykluZycia), _strFiltrNaPodstawieCykluZycia, true);
		}

		/// <summary>
		/// Nazwa ocenianej tabeli.
		/// </summary>
		public string NazwaTabeli
		{
			get { return _nazwaTabeli; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				_nazwaTabeli = value;
			}
		}

		/// <summary>
		/// Nazwa tabeli traktowanej jako tabela główna - wprowadzona do definicji dla tworzenia definicji kontroli,
		/// w których tabelą główną może być tabela Działka lub inna.
		/// </summary>
		public string NazwaTabeliGlownej
		{
			get { return _nazwaTabeliGlownej; }
			set { _nazwaTabeliGlownej = value; }
		}

		protected override string DajNazweTabeli()
		{
			return NazwaTabeli;
		}

		public FiltrNaPodstawieCykluZycia FiltrNaPodstawieCykluZycia { get; set; }

		protected override string DajNazweTabeliGlownej()
		{
			return NazwaTabeliGlownej;
		}

		/// <summary>
		/// Filters by life cycle first and then joins in the main table, if one is configured. The
		/// join therefore sees only the rows that passed the filter.
		/// </summary>
		protected override DataTable DajTabele()
		{
			DataTable tabelaTestowana = this.DataSet.Tables[NazwaTabeli];
			if (tabelaTestowana == null)
				return null;
			tabelaTestowana = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(
				tabelaTestowana, FiltrNaPodstawieCykluZycia);

			WladcaPolaczen wladcaPolaczen = new WladcaPolaczen(DataSet, tabelaTestowana, NazwaTabeliGlownej);
			return wladcaPolaczen.Polacz();
		}
	}
}
