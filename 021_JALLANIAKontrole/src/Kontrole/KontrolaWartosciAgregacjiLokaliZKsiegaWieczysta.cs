using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
	 /// <summary>
	 /// EXPERIMENTAL - deklaracja wewnętrznego API, może ulec modyfikacji.
	 /// 
	 /// Kontrola agregacji w bazie danych.
	 /// Kontrola sprawdza, czy wartość oczekiwana określona dla każdego wiersza kontrolowanej tabeli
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
	 /// się blok DefinicjaFiltraNaPodstawieCykluZycia.
	 /// 
	 /// Składnia tej wersji kontroli agregacji została ujednolicona ze składnią pozostałych kontroli
	 /// semantycznych.
	 /// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaWartosciAgregacjiLokaliZKsiegaWieczysta")]
	public class KontrolaWartosciAgregacjiLokaliZKsiegaWieczysta : BazowaKontrolaWartosciAgregacji
	{
		public KontrolaWartosciAgregacjiLokaliZKsiegaWieczysta(
			string id, string wyrazenieWartosciOczekiwanej, string nazwaWartosciAgregowanej)
			: base(id, wyrazenieWartosciOczekiwanej, nazwaWartosciAgregowanej)
		{
			// The building-to-unit relation is fixed, so the foreign key always points directly at
			// the related table, whichever constructor is used.
			TabelaWskazanaKluczemObcym = WskazanieKluczaObcego.Tabela;
		}

		public KontrolaWartosciAgregacjiLokaliZKsiegaWieczysta(System.Xml.XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{
			TabelaWskazanaKluczemObcym = WskazanieKluczaObcego.Tabela;
		}

		/// <summary>
		/// The controlled table is always EGB_Budynek and the related table is always EGB_Lokal.
		/// Neither depends on the definition.
		/// </summary>
		protected override string DajNazweTabeli()
		{
			return "EGB_Budynek";
		}

		/// <summary>
		/// Unlike the configurable aggregation check, this may return the filter's result
		/// unchanged. It may therefore be the DataSet table itself.
		/// </summary>
		protected override DataTable DajTabeleKontrolowana()
		{
			DataTable tabelaKontrolowana = this.DataSet.Tables[DajNazweTabeli()];
			if (tabelaKontrolowana == null)
				return null;
			return NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(
				tabelaKontrolowana, FiltrNaPodstawieCykluZycia.Aktualne);
		}

		protected override string DajNazweTabeliPowiazanej()
		{
			return "EGB_Lokal";
		}

		/// <summary>
		/// Builds the unit set to aggregate. It takes current local units that have at least one
		/// land-register number (KW or EKW) for their current version, then adds units supplied by
		/// the external data provider.
		/// </summary>
		protected override DataTable DajTabelePowiazana()
		{
			DataTable tabelaPowiazana = this.DataSet.Tables[DajNazweTabeliPowiazanej()];
			if (tabelaPowiazana == null)
				return null;

			// Clone gives an empty table with EGB_Lokal's schema. Rows from both sources must fit
			// that schema.
			DataTable kandydaci = tabelaPowiazana.Clone();
			// Both attribute tables are used without a null check. If either is missing from the
			// DataSet, the Select call below throws.
			DataTable tabelaAtrybutuNumerKW = this.DataSet.Tables["EGB_Lokal_numerKW"];
			DataTable tabelaAtrybutuNumerEKW = this.DataSet.Tables["EGB_Lokal_numerEKW"];
			HashSet<string> identyfikatoryDoPominiecia = new HashSet<string>();
			foreach (DataRow lokal in tabelaPowiazana.Rows)
			{
				if (lokal["idObiektu"] is DBNull)
					continue;
				// Every local identifier, including ended versions and units without a number, is
				// recorded. The external provider then skips it, so no unit is counted from both
				// sources.
				identyfikatoryDoPominiecia.Add((string)lokal["idObiektu"]);
				// A set end of version means the row is not current. Such a row is skipped but its
				// identifier stays excluded.
				if (!(lokal["koniecWersjaObiekt"] is DBNull))
					continue;
				if (lokal["startWersjaObiekt"] is DBNull)
					continue;

				// Matches attribute rows by parent identifier and version start. For example,
				// table EGB_Lokal gives the condition "[EGB_Lokal_idObiektu]=<id> and
				// [startWersjaObiekt]=<start>".
				string wyszukaj = String.Format(
					"[{0}{1}]={2} and [{3}]={4}",
					tabelaPowiazana.TableName,
					"_idObiektu",
					NarzedziaDanych.FormatujLiteral(lokal["idObiektu"]),
					"startWersjaObiekt",
					NarzedziaDanych.FormatujLiteral(lokal["startWersjaObiekt"]));
				// A unit is imported at most once, even if it has both a KW and an EKW number.
				if (tabelaAtrybutuNumerKW.Select(wyszukaj).Length > 0)
					kandydaci.ImportRow(lokal);
				else if (tabelaAtrybutuNumerEKW.Select(wyszukaj).Length > 0)
					kandydaci.ImportRow(lokal);
			}

			IDostawcaDanychZewnetrznych dostawcaDanych = FabrykaDostawcyDanychZewnetrznych.Instancja.DajDostawce();
			OpcjePobraniaDanychZewnetrznych opcjePobraniaDanych = new OpcjePobraniaDanychZewnetrznych {
				TabelaWzorcowa = kandydaci,
				Filtr = OpcjePobraniaDanychZewnetrznych.FiltrDanychAktualnych,
				IdentyfikatoryDoPominiecia = identyfikatoryDoPominiecia};
			// Rows from the provider are added straight to the candidate table. They must
			// therefore already belong to it, for example as rows created from TabelaWzorcowa, or
			// Rows.Add will throw.
			foreach (DataRow lokal in dostawcaDanych.DajLokaleZKsiegaWieczysta(opcjePobraniaDanych))
				kandydaci.Rows.Add(lokal);
			return kandydaci;
		}

		/// <summary>
		/// Always true here, because the related table mixes local rows with externally fetched
		/// ones.
		/// </summary>
		protected override bool CzyWczytanoDaneZewnDoTabeliPowiazanej
		{
			get { return true; }
		}

		protected override DataTable DajTabelePosredniczaca()
		{
			return null;
		}

		protected override IList<string> DajNazwyAtrybutowZKluczemObcym()
		{
			return new string [] {"budZWyodrebLok_idObiektu"};
		}

		protected override IList<string> DajNazwyAtrybutowZKluczemGlownym()
		{
			return new string [] {"idObiektu"};
		}
	}
}
