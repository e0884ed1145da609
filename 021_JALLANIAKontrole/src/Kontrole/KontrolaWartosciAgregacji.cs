using System;
using System.Collections.Generic;
using System.Data;
using GaltaLix.SKD.Common.Util;
using System.ComponentModel;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Kontrola agregacji w bazie danych.
	/// Kontrola sprawdza, czy wartość określona dla każdego wiersza kontrolowanej tabeli
	/// zgodna jest z wynikiem dokonanej w bazie danych agregacji dla wierszy łączonej tabeli. {<br />}
	/// --- Wartość oczekiwana tabeli kontrolowanej jest pobierana z określonego w definicji kontroli
	/// wyrażenia ścieżkowego. {<br />}
	/// --- Wynik agregacji dokonanej w bazie danych uzyskiwany jest przez dokonanie określonej agregacji
	/// na wartościach pobranych z jednej (kolumna w łączonej tabeli) albo z dwóch
	/// (kolumna w tabeli pośredniej) tabel połączonych z tabelą kontrolowaną na poziomie bazy
	/// danych. Wynik agregacji obliczany jest całkowicie na poziomie kodu SQL. {<br />}
	/// --- Agregacja może być dokonana na kilku sąsiadujących kolumnach tabeli kontrolowanej.
	/// W takim przypadku wszystkie dokonywane w bazie danych agregacje muszą się przeprowadzać
	/// z użyciem tej samej tabeli łączonej. {<br />}
	/// --- Agregacja obejmuje wszystkie wiersze tabel połączonych z perspektywy wiersza tabeli
	/// kontrolowanej. W tym wierszu zawarty jest klucz obcy, który wskazuje na klucz główny wiersza
	/// tabeli łączonej połączonej z nim bezpośrednio. Na ten klucz składa się wartość co najmniej
	/// jednego klucza głównego w tej tabeli, wskazującego bezpośrednio lub pośrednio na wiersz najwyżej
	/// w hierarchii dziedziczenia. Aby ukierunkować agregację tylko w ramach określonej hierarchii
	/// dziedziczenia należy w definicji kontroli określić atrybut tabeli kontrolowanej zawierający
	/// informację o typach instancji. Zakłada się, że instancje typu określonego za pomocą atrybutu
	/// należą do najdłuższej możliwej hierarchii dziedziczenia. Wszystkie pozostałe instancje z
	/// potencjalnie nakładających się hierarchii są ignorowane. {<br />}
	/// --- Założenie, z którego wynika naturalne ograniczenie hierarchii dziedziczenia do najdłuższej
	/// możliwej, pozwala pominąć w definicji kontroli rolę atrybutu kontrolowanej tabeli zawierającej
	/// informację o typach instancji. Jeżeli wspomniany atrybut jest określony, należy uwzględnić
	/// go w definicji opuszczając sufiks /* z wyrażenia ścieżkowego znajdującego się przed wyrażeniem
	/// wskazującym wartość oczekiwaną. Jeżeli definicja kontroli nie zawiera uwzględnienia atrybutu
	/// z typami i nie jest to błąd interpretacji, wynikowi odpowiadającemu wierszowi, w którym na takim
	/// atrybucie wartość jest określona, zostanie przypisana niewłaściwa interpretacja. {<br />}
	/// --- W definicji kontroli można określić filtr pozwalający ograniczyć zestaw wierszy tabeli
	/// kontrolowanej na podstawie wartości atrybutów tabeli kontrolowanej. Operatory użyte w filtrze
	/// muszą być zgodne z wymogami składni kodu SQL. Jako wartości atrybutów w filtrze nie można
	/// używać wyrażeń ani łańcuchów. Jeżeli w założeniach konkretnego zestawu kontroli określono,
	/// że wszystkie kontrolowane tabele powinny zawierać dane aktualne, to taka filtracja powinna być
	/// w definicji wszystkich kontroli poprzedzona filtracją ograniczającą obszar wejściowy kontroli
	/// do danych aktualnych. W tym celu w pierwszej kolejności w pliku definicji kontroli definiuje
	/// się blok cycle-filter.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaWartosciAgregacji")]
	public class KontrolaWartosciAgregacji : BazowaKontrolaWartosciAgregacji
	{
		/// <summary>
		/// Nazwa kontrolowanej tabeli.
		/// </summary>
		[DefinitionXmlAttributeName("tabela", Required = true)]
		private string _nazwaTabeli;

		/// <summary>
		/// Nazwa filtra ograniczającego zestaw kontrolowanych wierszy.
		/// </summary>
		[DefinitionXmlAttributeName("filtr", Required = false)]
		private string _filtr;

		/// <summary>
		/// Nazwa tabeli na której dokonywana jest agregacja.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaPowiazana", Required = true)]
		private string _nazwaTabeliPowiazanej;
		
		/// <summary>
		/// Nazwa tabeli pomiędzy tabelami kontrolowaną i łączoną.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaPosredniczaca", Required = false)]
		private string _nazwaTabeliPosredniczacej;
				
		/// <summary>
		/// Określenie wskazania klucza obcego z testowanej tabeli na wiersz tabeli powiązanej, bądź na
		/// wiersz tabeli pośredniczącej pomiędzy testowaną tabelą i tabelą powiązaną.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaWskazanaKluczemObcym", Required = false), DefaultValue("tabelaPowiazana")]
		private string _tabelaWskazanaKluczemObcym = "tabelaPowiazana";

		/// <summary>
		/// Nazwa atrybutu wskazującego na wiersz w tabeli pomiędzy (łączącej) z tabelą pośrednią.
		/// </summary>
		[DefinitionXmlAttributeName("kluczObcy", Required = true)]
		private string _nazwaAtrybutuZKluczemObcym;

		/// <summary>
		/// Nazwa atrybutu preferowanego klucza głównego używanego w relacji pomiędzy tabelą pośrednią
		/// i powiązaną.
		/// </summary>
		[DefinitionXmlAttributeName("kluczGlowny", Required = false), DefaultValue("idObiektu")]
		private string _nazwaAtrybutuZKluczemGlownym = "idObiektu";

		/// <summary>
		/// Code-side constructor: the three required names must be non-empty, and an empty string
		/// is rejected as well as null. The optional fields keep their initialisers, so the
		/// foreign-key target stays "tabelaPowiazana" and the primary key stays "idObiektu".
		/// </summary>
		public KontrolaWartosciAgregacji(
			string id, string nazwaTabeli, string nazwaTabeliPowiazanej, string nazwaAtrybutuZKluczemObcym,
			string wyrazenieWartosciOczekiwanej, string nazwaWartosciAgregowanej)
			: base(id, wyrazenieWartosciOczekiwanej, nazwaWartosciAgregowanej)
		{
			if (String.IsNullOrEmpty(nazwaTabeli))
				throw new ArgumentNullException("nazwaTabeli");
			if (String.IsNullOrEmpty(nazwaTabeliPowiazanej))
				throw new ArgumentNullException("nazwaTabeliPowiazanej");
			if (String.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym))
				throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");

			_nazwaTabeli = nazwaTabeli;
			_nazwaTabeliPowiazanej = nazwaTabeliPowiazanej;
			_nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
		}

		/// <summary>
		/// Fields marked with DefinitionXmlAttributeName are filled by the base constructor before
		/// this body runs. That is why the target text can be parsed here.
		/// </summary>
		public KontrolaWartosciAgregacji(System.Xml.XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{
			// The parse ignores case, so "TabelaPowiazana" and "tabelapowiazana" both map to the
			// same member. Text that names no member makes Enum.Parse throw, and the definition
			// then fails to load.
			TabelaWskazanaKluczemObcym = (WskazanieKluczaObcego)
				Enum.Parse(typeof(WskazanieKluczaObcego), _tabelaWskazanaKluczemObcym, true);
		}

		/// <summary>
		/// Nazwa kontrolowanej tabeli.
		/// </summary>
		public string NazwaTabeli
		{
			get { return _nazwaTabeli; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaTabeli = value;
			}
		}

		/// <summary>
		/// Nazwa filtra ograniczającego zestaw kontrolowanych wierszy.
		/// </summary>
		public string Filtr
		{
			get { return _filtr; }
			set { _filtr = value; }
		}

		/// <summary>
		/// Nazwa tabeli na podstawie której wartość oczekiwana oceniana będzie testowaną kolumnę.
		/// </summary>
		public string NazwaTabeliPowiazanej
		{
			get { return _nazwaTabeliPowiazanej; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaTabeliPowiazanej = value;
			}
		}

		/// <summary>
		/// Nazwa tabeli pomiędzy tabelami kontrolowaną i łączoną.
		/// </summary>
		public string NazwaTabeliPosredniczacej
		{
			get { return _nazwaTabeliPosredniczacej; }
			set { _nazwaTabeliPosredniczacej = value; }
		}

		/// <summary>
		/// Nazwa kolumny wskazującej na wiersz w tabeli pomiędzy (łączącej) tabelą kontrolowaną
		/// i tabelą pośrednią.
		/// </summary>
		public string NazwaAtrybutuZKluczemObcym
		{
			get { return _nazwaAtrybutuZKluczemObcym; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaAtrybutuZKluczemObcym = value;
			}
		}

		/// <summary>
		/// Nazwa kolumny preferowanego klucza głównego używanego w relacji pomiędzy tabelą pośrednią
		/// i tabelą powiązaną.
		/// </summary>
		public string NazwaAtrybutuZKluczemGlownym
		{
			get { return _nazwaAtrybutuZKluczemGlownym; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaAtrybutuZKluczemGlownym = value;
			}
		}

		protected override string DajNazweTabeli()
		{
			return NazwaTabeli;
		}

		/// <summary>
		/// Returns only current rows, optionally narrowed by the configured filter. The result is
		/// always a table other than the one held in the DataSet, so the base class can change it
		/// without touching the loaded data.
		/// </summary>
		protected override DataTable DajTabeleKontrolowana()
		{
			DataTable TabelaKontrolowana = this.DataSet.Tables[NazwaTabeli];
			if (TabelaKontrolowana == null)
				return null;
			// The life-cycle filter runs before the user filter, so the filter expression only
			// ever sees current rows.
			DataTable danePrzefiltrowane = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(
				TabelaKontrolowana, FiltrNaPodstawieCykluZycia.Aktualne);
			if (!String.IsNullOrEmpty(Filtr))
			{
				// Clone copies the schema only. ImportRow then adds the matching rows, and the
				// source rows stay attached to their own table.
				DataTable odfiltrowanaTabela = danePrzefiltrowane.Clone();
				// The filter uses DataTable.Select expression syntax. An invalid expression throws
				// here, not at load time.
				foreach (DataRow wiersz in danePrzefiltrowane.Select(Filtr))
					odfiltrowanaTabela.ImportRow(wiersz);
				return odfiltrowanaTabela;
			}
			else
			{
				// The life-cycle filter may return the same table instance it was given. In that
				// case a copy is made, so the DataSet table is never returned directly.
				if (ReferenceEquals(TabelaKontrolowana, danePrzefiltrowane))
					danePrzefiltrowane = danePrzefiltrowane.Copy();
				return danePrzefiltrowane;
			}
		}

		protected override string DajNazweTabeliPowiazanej()
		{
			return NazwaTabeliPowiazanej;
		}

		protected override DataTable DajTabelePowiazana()
		{
			DataTable tabelaPowiazana = this.DataSet.Tables[NazwaTabeliPowiazanej];
			if (tabelaPowiazana == null)
				return null;
			// When an aggregated-value expression is configured, a copy is returned rather than
			// the DataSet table. Without an expression the DataSet table itself is returned.
			if (!String.IsNullOrEmpty(WyrazenieWartosciAgregowanej))
				return tabelaPowiazana.Copy();
			return tabelaPowiazana;
		}

		/// <summary>
		/// A missing or empty name means there is no intermediate table. A name that is not present
		/// in the DataSet also yields null.
		/// </summary>
		protected override DataTable DajTabelePosredniczaca()
		{
			return String.IsNullOrEmpty(NazwaTabeliPosredniczacej)
				? null
				: this.DataSet.Tables[NazwaTabeliPosredniczacej];
		}

		/// <summary>
		/// Several key columns can be given separated by commas, e.g. "a,b" gives ["a","b"]. Spaces
		/// are not trimmed, so "a, b" gives a second name of " b".
		/// </summary>
		protected override IList<string> DajNazwyAtrybutowZKluczemObcym()
		{
			return NazwaAtrybutuZKluczemObcym.Split(',');
		}

		/// <summary>
		/// Split the same way as the foreign key: the number and order of the names must match the
		/// foreign-key list.
		/// </summary>
		protected override IList<string> DajNazwyAtrybutowZKluczemGlownym()
		{
			return NazwaAtrybutuZKluczemGlownym.Split(',');
		}
	}
}
