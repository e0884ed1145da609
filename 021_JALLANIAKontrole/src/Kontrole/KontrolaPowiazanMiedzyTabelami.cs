using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Data;
using GaltaLix.SKD.Common;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using log4net;
using JALLANIA.Kontrole.Properties;
using JALLANIA.Kontrole.PolaczeniaTabel;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// EXPERIMENTAL - deklaracja wewnętrznego API, może ulec modyfikacji.
	/// 
	/// Kontrola istnienia powiązań określonych za pomocą wzorcowego klucza obcego.
	/// Kontrola polega na sprawdzeniu dla każdego wiersza kontrolowanej tabeli, czy wiersz ten
	/// jest prawidłowo powiązany z wierszem (lub jednym z wierszy w tej samej hierarchii dziedziczenia)
	/// określonej w konfiguracji kontroli tabeli powiązanej. {<br />}
	/// Wiersz kontrolowanej tabeli należy interpretować jako błędny jeżeli nie jest prawidłowo
	/// powiązany z żadnym z wierszy tabeli powiązanej. Jeżeli powiązany jest tylko jeden wiersz tabeli
	/// powiązanej o końcach wersji ustawionych na NULL lub mających dokładnie jednakową wartość,
	/// wiersz tabeli kontrolowanej interpretowany jest jako prawidłowo powiązany z tabelą powiązaną. {<br />}
	/// Powiązania z tabelą powiązaną zapisane przez wzorcowy klucz obcy określony podstawowym API
	/// kontroli semantycznej. Wzorcowy klucz obcy w tabeli kontrolowanej może wskazywać na określoną
	/// w konfiguracji kontroli wierszy tabeli powiązanej bezpośrednio, albo wskazywać na wiersze
	/// określonej za pomocą pozostałej konfiguracji kontroli tabeli pośredniczącej. Atrybut tabeli
	/// pośredniczącej, w którym zapisany jest wzorcowy klucz główny wierszy tabeli powiązanej
	/// wskazywanej przez wzorcowy klucz obcy tabeli kontrolowanej, wymagany jest przypadku posredniego
	/// powiązania wierszy tabeli kontrolowanej z wierszami tabeli powiązanej. Oczekuje się, że referencja
	/// wzorcowego klucza głównego tabeli pośredniczącej skierowana będzie na wierszy tabeli powiązanej.
	/// Jeżeli atrybut tabeli pośredniczącej, w którym zapisany jest wzorcowy klucz główny, przyjmował będzie w
	/// pewnych wierszach wartość NULL, interpretowane będzie to jako brak prawidłowych powiązań wierzy
	/// tabeli kontrolowanej. {<br />}
	/// Kontrola może zostać rozbudowana w kierunku sprawdzenia wyłącznie w przypadku istniejących
	/// atrybutów, albo w kierunku sprawdzenia powiązań w kilku hierarchiach dziedziczenia tabeli powiązanej.
	/// Kontrola może być wzbogacona o sprawdzenie, czy powiązania są zewnętrzne przez obiekt, czy w obrębie
	/// pracy geodezyjnej; patrz analogiczna kontrola wartości agregacji.
	/// </summary>
	[DefinitionXmlSchemaTypeName("KontrolaPowiazanMiedzyTabelami")]
	public class KontrolaPowiazanMiedzyTabelami : DataSetControlProcessorBase, IResultProcessor,
		IDostawcaSzczegolowRaportuTabelarycznego
	{
		/// <summary>
		/// Nazwa ocenianej tabeli.
		/// </summary>
		[DefinitionXmlAttributeName("tabela", Required = true)]
		private string _nazwaTabeli;

		/// <summary>
		/// Nazwa atrybutu tabeli kontrolowanej zawierającego klucz wskazujący wiersz tabeli łączonej.
		/// </summary>
		[DefinitionXmlAttributeName("kluczObcy", Required = true)]
		private string _nazwaAtrybutuZKluczemObcym;

		/// <summary>
		/// Nazwa tabeli powiązanej - zakłada się możliwość dziedziczenia tabeli kontrolowanej.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaPowiazana", Required = true)]
		private string _nazwaTabeliPowiazanej;

		/// <summary>
		/// Nazwa atrybutu tabeli kontrolowanej zawierającego wzorcowy klucz główny.
		/// </summary>
		[DefinitionXmlAttributeName("kluczTabeliPowiazanej", Required = false), DefaultValue("idObiektu")]
		private string _nazwaAtrybutuZKluczemTabeliPowiazanej = "idObiektu";

		/// <summary>
		/// Nazwa drugiego atrybutu tabeli (łączącej) zawierającego wzorcowy klucz główny.
		/// </summary>
		[DefinitionXmlAttributeName("kluczTabeliPowiazanej2", Required = false)]
		private string _nazwaAtrybutuZKluczemTabeliPowiazanej2;

		/// <summary>
		/// Nazwa tabeli pośrednio związanej z testowaną tabelą.
		/// </summary>
		[DefinitionXmlAttributeName("tabelaPosredniczaca", Required = false)]
		private string _nazwaTabeliPosredniczacej;

		/// <summary>
		/// Nazwy atrybutów do raportu CSV.
		/// </summary>
		[DefinitionXmlAttributeName("csvReportColumns", Required = false)]
		private string _nazwyAtrybutowDoRaportuCsv;

		/// <summary>
		/// Nazwa filtra ograniczającego zestaw kontrolowanych wierszy.
		/// </summary>
		[DefinitionXmlAttributeName("kontroluj", Required = false)]
		private string _strFiltrNaPodstawieCykluZycia;

		public KontrolaPowiazanMiedzyTabelami(
			string id, string nazwaTabeli, string nazwaAtrybutuZKluczemObcym, string nazwaTabeliPowiazanej)
			: base(id)
		{
			if (String.IsNullOrEmpty(nazwaTabeli))
				throw new ArgumentNullException("nazwaTabeli");
			if (String.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym))
				throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");
			if (String.IsNullOrEmpty(nazwaTabeliPowiazanej))
				throw new ArgumentNullException("nazwaTabeliPowiazanej");

			_nazwaTabeli = nazwaTabeli;
			_nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
			_nazwaTabeliPowiazanej = nazwaTabeliPowiazanej;
			FiltrNaPodstawieCykluZycia = FiltrNaPodstawieCykluZycia.Aktualne;
		}

		public KontrolaPowiazanMiedzyTabelami(System.Xml.XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{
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
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaTabeli = value;
			}
		}

		/// <summary>
		/// Nazwa atrybutu tabeli kontrolowanej zawierającego klucz wskazujący wiersz tabeli łączonej.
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
		/// Nazwa tabeli powiązanej - zakłada się możliwość dziedziczenia tabeli kontrolowanej.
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
		/// Nazwa atrybutu tabeli kontrolowanej zawierającego wzorcowy klucz główny.
		/// </summary>
		public string NazwaAtrybutuZKluczemTabeliPowiazanej
		{
			get { return _nazwaAtrybutuZKluczemTabeliPowiazanej; }
			set
			{
				if (String.IsNullOrEmpty(value))
					throw new ArgumentNullException("value");
				_nazwaAtrybutuZKluczemTabeliPowiazanej = value;
			}
		}

		/// <summary>
		/// Nazwa drugiego atrybutu tabeli (łączącej) zawierającego wzorcowy klucz główny.
		/// </summary>
		public string NazwaAtrybutuZKluczemTabeliPowiazanej2
		{
			get { return _nazwaAtrybutuZKluczemTabeliPowiazanej2; }
			set { _nazwaAtrybutuZKluczemTabeliPowiazanej2 = value; }
		}

		/// <summary>
		/// Nazwa tabeli pośrednio związanej z testowaną tabelą.
		/// </summary>
		public string NazwaTabeliPosredniczacej
		{
			get { return _nazwaTabeliPosredniczacej; }
			set { _nazwaTabeliPosredniczacej = value; }
		}

		/// <summary>
		/// Nazwa atrybutów do raportu CSV
		/// </summary>
		public string NazwyAtrybutowDoRaportuCsv
		{
			get { return _nazwyAtrybutowDoRaportuCsv; }
			set { _nazwyAtrybutowDoRaportuCsv = value; }
		}

		public FiltrNaPodstawieCykluZycia FiltrNaPodstawieCykluZycia { get; set; }

		#region DataSetControlProcessorBase Members

		protected override string GetDefaultName()
		{
			return String.Format(
				Resources.KontrolaPowiazanMiedzyTabelami_Format, NazwaTabeli, NazwaTabeliPowiazanej);
		}

		public override string SourceTableName
		{
			get { return NazwaTabeli; }
		}

		/// <summary>
		/// Reports one error row per related row that is not current, for each row of the checked
		/// table. Any missing table, including a configured intermediate one that is absent, ends
		/// the check with the missing-table result and no rows.
		/// </summary>
		public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
		{
			DataTable tabelaTestowana = this.DataSet.Tables[NazwaTabeli];
			if (tabelaTestowana == null)
			{
				NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(
					this, NazwaTabeli, controlResult);
				return;
			}
			// Only the tested table is filtered by life cycle. The related table is passed whole
			// so the provider can decide for itself whether a current row exists.
			tabelaTestowana = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(
				tabelaTestowana, FiltrNaPodstawieCykluZycia);

			DataTable tabelaWzorcowa = this.DataSet.Tables[NazwaTabeliPowiazanej];
			if (tabelaWzorcowa == null)
			{
				NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(
					this, NazwaTabeliPowiazanej, controlResult);
				return;
			}
			DataTable tabelaPosrednicza;
			if (String.IsNullOrEmpty(NazwaTabeliPosredniczacej))
				tabelaPosrednicza = null;
			else
			{
				tabelaPosrednicza = this.DataSet.Tables[NazwaTabeliPosredniczacej];
				if (tabelaPosrednicza == null)
				{
					NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(
						this, NazwaTabeliPosredniczacej, controlResult);
					return;
				}
			}

			// Key names are comma-separated and paired by position. The second key of the related
			// table is optional and is passed as null when it is not configured.
			DostawcaDanychZTabeliPowiazanej dostawcaDanych = new DostawcaDanychZTabeliPowiazanej(
				NazwaAtrybutuZKluczemObcym.Split(','), tabelaWzorcowa,
				NazwaAtrybutuZKluczemTabeliPowiazanej.Split(','), tabelaPosrednicza,
				String.IsNullOrEmpty(NazwaAtrybutuZKluczemTabeliPowiazanej2)
					? null
					: NazwaAtrybutuZKluczemTabeliPowiazanej2.Split(','));
			DataTable wierszeZBledami = UtworzTabeleZBledami(tabelaTestowana, tabelaWzorcowa);
			foreach (DataRow row in tabelaTestowana.Rows)
			{
				IEnumerable<WierszTabeliPowiazanej> wierszePowiazane =
					dostawcaDanych.DajWierszeTabeliPowiazanej(row);
				foreach (WierszTabeliPowiazanej wierszPowiazany in wierszePowiazane)
				{
					// Only related rows without a current match are reported. A row can produce
					// several errors, one for each such related row.
					if (wierszPowiazany.CzyZnalezionoAktualny)
						continue;
					ZapiszBlad(wierszeZBledami, row, wierszPowiazany.Wiersz);
				}
			}

			// Nothing is added when there are no errors. SetInterpretation relies on this: an
			// empty ControlDataElements is read as a technical pass.
			if (wierszeZBledami.Rows.Count > 0)
			{
				WynikKontroliPowiazanMiedzyTabelami wynik = new WynikKontroliPowiazanMiedzyTabelami();
				TableControlDataElement bledne = CreateTableControlDataElement(
					wierszeZBledami.Rows.Cast<DataRow>(), wierszeZBledami);
				if (bledne != null)
					wynik.ControlDataElements.Add(bledne);

				DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej
					dostawcaSzczegolowRaportuTabelarycznego =
						new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(
							NazwaTabeli, null, NazwyAtrybutowDoRaportuCsv);
				SzczegolyRaportuTabelarycznego szczegolowyRaportTabelarycznyBladow =
					new SzczegolyRaportuTabelarycznego();
				szczegolowyRaportTabelarycznyBladow.Wiersze.AddRange(
					from DataRow bladRow in wierszeZBledami.Rows
					select dostawcaSzczegolowRaportuTabelarycznego.UtworzWiersz(bladRow));
				wynik.ControlDataElements.Add(szczegolowyRaportTabelarycznyBladow);

				controlResult.ControlDataElements.Add(wynik);
			}
		}

		/// <summary>
		/// The error table holds the tested columns under their own names, followed by the related
		/// columns prefixed with the table name. For example, EGB_Lokal.idObiektu never collides
		/// with the tested table's idObiektu.
		/// </summary>
		private static DataTable UtworzTabeleZBledami(DataTable tabela, DataTable tabelaPowiazana)
		{
			DataTable tabelaZBledami = new DataTable();
			foreach (DataColumn column in tabela.Columns)
				tabelaZBledami.Columns.Add(column.ColumnName, column.DataType);
			foreach (DataColumn column in tabelaPowiazana.Columns)
			{
				string wlasciwaNazwa = String.Format("{0}.{1}", tabelaPowiazana.TableName, column.ColumnName);
				tabelaZBledami.Columns.Add(wlasciwaNazwa, column.DataType);
			}
			return tabelaZBledami;
		}

		private static void ZapiszBlad(DataTable tabelaZBledami, DataRow wierszTabeliGlownej, DataRow wierszTabeliPowiazanej)
		{
			DataRow row = tabelaZBledami.NewRow();
			foreach (DataColumn column in wierszTabeliGlownej.Table.Columns)
				row[column.ColumnName] = wierszTabeliGlownej[column.ColumnName];
			// The related row may be null, and then only the tested columns are filled. The
			// prefixed columns stay DBNull.
			if (wierszTabeliPowiazanej != null)
			{
				foreach (DataColumn column in wierszTabeliPowiazanej.Table.Columns)
				{
					string wlasciwaNazwa = String.Format(
						"{0}.{1}", wierszTabeliPowiazanej.Table.TableName, column.ColumnName);
					row[wlasciwaNazwa] = wierszTabeliPowiazanej[column.ColumnName];
				}
			}
			tabelaZBledami.Rows.Add(row);
		}

		public void SetInterpretation(ControlResult controlResult)
		{
			// An empty result list means PerformControl found no errors.
			bool odpowiedzTechnicznie = controlResult.ControlDataElements.Count == 0;
			ControlResultInterpretation interpretacja =
				ControlResultInterpretation.GetInterpretation(controlResult, odpowiedzTechnicznie);
			if (controlResult.Result == EControlResult.Performed && !odpowiedzTechnicznie)
			{
				string fraza;
				if (String.IsNullOrEmpty(ErrorPhrase))
					fraza = Resources.BladPowiazanMiedzyTabelami_Format;
				else
					fraza = ErrorPhrase;
				ControlResultInterpretationPhrase istotnaFraza =
					new ControlResultInterpretationPhrase(
						String.Format(fraza, NazwaTabeli, NazwaTabeliPowiazanej));
				// The first element is the WynikKontroliPowiazanMiedzyTabelami added by
				// PerformControl. Its first table element holds the error rows.
				TableControlDataElement arkuszBledow = controlResult.ControlDataElements[0]
					.ControlDataElements.
						OfType<TableControlDataElement>().
						FirstOrDefault();
				if (arkuszBledow != null)
					istotnaFraza.RelatedControlDataElement = CopyLimitedTable(arkuszBledow);
				interpretacja.Phrases.Add(istotnaFraza);
			}
			controlResult.Interpretation = interpretacja;
		}

		#endregion

		#region IDostawcaSzczegolowRaportuTabelarycznego Members

		/// <summary>
		/// Gathers the tabular report rows from every partial result of this check, in the order
		/// they were added. It returns an empty list when there are no errors.
		/// </summary>
		public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
		{
			List<WierszRaportuTabelarycznego> szczegolyRaportu = new List<WierszRaportuTabelarycznego>();
			foreach (WynikKontroliPowiazanMiedzyTabelami wynikCzesciowy in
				wynikKontroli.ControlDataElements.OfType<WynikKontroliPowiazanMiedzyTabelami>())
			{
				foreach (SzczegolyRaportuTabelarycznego szczegolRaportu in
					wynikCzesciowy.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
				{
					szczegolyRaportu.AddRange(szczegolRaportu.Wiersze);
				}
			}
			return szczegolyRaportu;
		}

		#endregion
	}
}
