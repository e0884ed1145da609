/*
 * Checks each row of a controlled table against an aggregate, either a count or a sum, computed
 * over its related rows in a second table. The expected value comes from a DataColumn expression
 * evaluated on the controlled row. PerformControl adds temporary expression columns and picks a
 * related-row provider based on which way the foreign key points. It then aggregates and compares
 * per row, and collects failing rows into an error table that ZapiszWynik packs into the control
 * result. SetInterpretation and DajSzczegoly later read back the structure ZapiszWynik built,
 * while derived classes supply the tables and key column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
	/// <summary>
	/// Bazowa klasa kontroli sprawdzających wartości agregacji.
	/// </summary>
	public abstract class BazowaKontrolaWartosciAgregacji : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
	{
		/// <summary>
		/// Temporary columns that exist only while PerformControl runs and are removed in its
		/// finally blocks. If a source table already has a column with one of these names,
		/// Columns.Add throws.
		/// </summary>
		const string NazwaKolumnyZWartosciaOczekiwana = "__oczekiwana";
		const string NazwaKolumnyZWartosciaAgregowana = "__agregowana";

		#region Dane

		/// <summary>
		/// Wyrażenie wartości oczekiwanej.
		/// </summary>
		[DefinitionXmlAttributeName("wartoscOczekiwana", Required = true)]
		string _wyrazenieWartosciOczekiwanej;

		/// <summary>
		/// Nazwa typu agregacji.
		/// </summary>
		[DefinitionXmlAttributeName("agregacja", Required = true)]
		string _strTypAgregacji;

		/// <summary>
		/// Wyrażenie wartości agregowanej.
		/// </summary>
		[DefinitionXmlAttributeName("wartoscAgregowana")]
		string _wyrazenieWartosciAgregowanej;

		/// <summary>
		/// Nazwa wartości agregowanej wyświetlanej w komunikacie błędu.
		/// </summary>
		[DefinitionXmlAttributeName("nazwaWartosciAgregowanej", Required = true)]
		string _nazwaWartosciAgregowanej;

		/// <summary>
		/// Nazwy atrybutów do raportu csv.
		/// </summary>
		[DefinitionXmlAttributeName("csvReportColumns")]
		string _nazwyAtrybutowDoRaportuCsv;

		/// <summary>
		/// Typ wskazania kluczem obcym.
		/// </summary>
		WskazanieKluczaObcego _tabelaWskazanaKluczemObcym;

		/// <summary>
		/// Typ operatora porównania.
		/// </summary>
		public enum OperatorPorownania
		{
			/// <summary>
			/// Rowna requires equality, with a 0.000001 tolerance for floating values;
			/// WiekszaLubRowna requires the aggregate to be at least the expected value.
			/// </summary>
			Rowna,
			WiekszaLubRowna
		}

		/// <summary>
		/// Operator porównania.
		/// </summary>
		[DefinitionXmlAttributeName("wartoscAgregowanaPoprawnaJesli")]
		[DefaultValue("rowna")]
		string _porownanieWartosciZagregowanejZOczekiwana = "rowna";

		#endregion

		protected abstract string DajNazweTabeli();

		protected abstract DataTable DajTabeleKontrolowana();

		protected abstract string DajNazweTabeliPowiazanej();

		protected abstract DataTable DajTabelePowiazana();

		/// <summary>
		/// The intermediary table is only passed on when the foreign key points at the related
		/// table; the provider for the other direction ignores it.
		/// </summary>
		protected abstract DataTable DajTabelePosredniczaca();

		/// <summary>
		/// In the Tabela direction these columns are read from related rows and must match the
		/// primary key columns of the controlled row in count, order and CLR type, because Klucz
		/// compares with object.Equals.
		/// </summary>
		protected abstract IList<string> DajNazwyAtrybutowZKluczemObcym();

		protected abstract IList<string> DajNazwyAtrybutowZKluczemGlownym();

		/// <summary>
		/// Both strings are required, and null or empty throws ArgumentNullException.
		/// TabelaWskazanaKluczemObcym keeps its enum default of TabelaPowiazana, because that
		/// member has value 0.
		/// </summary>
		protected BazowaKontrolaWartosciAgregacji(string id, string wyrazenieWartosciOczekiwanej,
			string nazwaWartosciAgregowanej)
			: base(id)
		{
			if (string.IsNullOrEmpty(wyrazenieWartosciOczekiwanej))
			{
				throw new ArgumentNullException("wyrazenieWartosciOczekiwanej");
			}

			if (string.IsNullOrEmpty(nazwaWartosciAgregowanej))
			{
				throw new ArgumentNullException("nazwaWartosciAgregowanej");
			}

			this._wyrazenieWartosciOczekiwanej = wyrazenieWartosciOczekiwanej;
			this._nazwaWartosciAgregowanej = nazwaWartosciAgregowanej;
			this.PorownanieWartosciZagregowanejZOczekiwana = OperatorPorownania.Rowna;
		}

		/// <summary>
		/// The attribute-bound string fields must already be filled when this body runs. Both names
		/// are parsed case-insensitively, so "rowna" becomes Rowna, and an unknown name makes
		/// Enum.Parse throw.
		/// </summary>
		protected BazowaKontrolaWartosciAgregacji(XmlElement controlProcessorDefinitionElement)
			: base(controlProcessorDefinitionElement)
		{
			this.TypAgregacji = (TypAgregacji)Enum.Parse(typeof(TypAgregacji), this._strTypAgregacji, true);
			this.PorownanieWartosciZagregowanejZOczekiwana = (OperatorPorownania)Enum.Parse(typeof(OperatorPorownania),
				this._porownanieWartosciZagregowanejZOczekiwana, true);
		}

		public string WyrazenieWartosciOczekiwanej
		{
			get { return this._wyrazenieWartosciOczekiwanej; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				this._wyrazenieWartosciOczekiwanej = value;
			}
		}

		public TypAgregacji TypAgregacji
		{
			get;
			set;
		}

		public string WyrazenieWartosciAgregowanej
		{
			get { return this._wyrazenieWartosciAgregowanej; }
			set { this._wyrazenieWartosciAgregowanej = value; }
		}

		public string NazwaWartosciAgregowanej
		{
			get { return this._nazwaWartosciAgregowanej; }
			set
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentNullException("value");
				}

				this._nazwaWartosciAgregowanej = value;
			}
		}

		public string NazwyAtrybutowDoRaportuCsv
		{
			get { return this._nazwyAtrybutowDoRaportuCsv; }
			set { this._nazwyAtrybutowDoRaportuCsv = value; }
		}

		public WskazanieKluczaObcego TabelaWskazanaKluczemObcym
		{
			get { return this._tabelaWskazanaKluczemObcym; }
			set { this._tabelaWskazanaKluczemObcym = value; }
		}

		/// <summary>
		/// Ustawia operator porównania wartości zagregowanej z oczekiwaną.
		/// </summary>
		public OperatorPorownania PorownanieWartosciZagregowanejZOczekiwana
		{
			get;
			set;
		}

		#region BaseProcessor overrides

		protected override string GetDefaultName()
		{
			return string.Format(Properties.Resources.KontrolaWartosciAgregacji_Format, this.DajNazweTabeli(),
				this.DajNazweTabeliPowiazanej(), this.WyrazenieWartosciOczekiwanej);
		}

		public override string SourceTableName
		{
			get { return this.DajNazweTabeli(); }
		}

		#endregion

		/// <summary>
		/// Typ wartości dla policzonej agregacji.
		/// </summary>
		Type TypWartosci
		{
			get
			{
				switch (this.TypAgregacji)
				{
					case TypAgregacji.Liczba:
						return typeof(int);
					case TypAgregacji.Suma:
						return typeof(double);
					default:
						throw new NotSupportedException();
				}
			}
		}

		/// <summary>
		/// Czy wczytano dane z zewnętrznej bazy danych do tabeli powiązanej.
		/// </summary>
		protected virtual bool CzyWczytanoDaneZewnDoTabeliPowiazanej
		{
			get { return false; }
		}

		/// <summary>
		/// Wykonuje kontrolę na wskazanym obiekcie.
		/// </summary>
		/// <param name="dataLotElement">Obiekt danych do kontroli</param>
		/// <param name="controlResult">Wynik kontroli</param>
		public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
		{
			// A missing controlled table is reported through the shared helper, and no columns are
			// added.
			DataTable tabelaKontrolowana = this.DajTabeleKontrolowana();
			if (tabelaKontrolowana == null)
			{
				NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, this.DajNazweTabeli(), controlResult);
				return;
			}

			// The expected value is evaluated per row by the expression column. Because the column
			// is added before UtworzTabeleZBledami copies the schema, error rows also carry the
			// expected value.
			tabelaKontrolowana.Columns.Add(NazwaKolumnyZWartosciaOczekiwana, this.TypWartosci,
				this.WyrazenieWartosciOczekiwanej);
			try
			{
			DataTable tabelaPowiazana = this.DajTabelePowiazana();
			// Returning here still runs the outer finally, so the expected-value column is
			// removed.
			if (tabelaPowiazana == null)
			{
				NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, this.DajNazweTabeliPowiazanej(),
					controlResult);
				return;
			}

			// Only Suma reads this column; a count needs no per-row value.
			if (!string.IsNullOrEmpty(this.WyrazenieWartosciAgregowanej))
			{
				tabelaPowiazana.Columns.Add(NazwaKolumnyZWartosciaAgregowana, this.TypWartosci,
					this.WyrazenieWartosciAgregowanej);
			}
			try
			{
			DataTable tabelaPosrednicząca = DajTabelePosredniczaca();

			IDostawcaWierszyTabeliPowiazanej dostawcaWierszyTabeliPowiazanejDlaKluczaObcego =
				this.DajDostawceWierszyTabeliPowiazanej(tabelaPowiazana, tabelaPosrednicząca);

			// The error table's schema is taken from the controlled table now, while the temporary
			// column is present.
			DataTable tabelaZBledami = this.UtworzTabeleZBledami(tabelaKontrolowana);

			foreach (DataRow wierszKontrolowany in tabelaKontrolowana.Rows)
			{
				IEnumerable<DataRow> wierszeTabeliPowiazanej =
					dostawcaWierszyTabeliPowiazanejDlaKluczaObcego.DajWierszeTabeliPowiazanej(wierszKontrolowany);

				object wartoscZagregowana;
				bool znaleziono = this.DajWartoscZagregowana(wierszeTabeliPowiazanej, out wartoscZagregowana);
				// For Liczba the column is typed int and the aggregate is an int, so the
				// comparison takes the IComparable path.
				object wartoscOczekiwana = wierszKontrolowany[NazwaKolumnyZWartosciaOczekiwana];
				// jeśli wartoscOczekiwana jest pusta, błędem jest istnienie wierszy powiązanych
				bool czyBlad;
				// An empty expected value means no related rows may exist. For example, two
				// related rows with an expected DBNull give an error, and zero rows give none.
				if (wartoscOczekiwana is DBNull)
				{
					czyBlad = znaleziono;
				}
				else
				{
					// Example with Rowna: a count of 3 against an expected 2 is an error; with
					// WiekszaLubRowna it passes.
					czyBlad = this.PorownajWartoscZagregowanaZOczekiwana(wartoscZagregowana, wartoscOczekiwana) == false;
				}

				if (czyBlad)
				{
					// wiersz z tabeli kontrolowanej nie spełnia warunków
					this.ZapiszBlad(tabelaZBledami, wierszKontrolowany, wartoscZagregowana);
				}

			}

			// Results are written only after every row is processed, and nothing is added when no
			// row failed.
			this.ZapiszWynik(controlResult, tabelaZBledami);
			}
			finally
			{
				// Guarded by the same condition as the Add above, so only a column that was
				// actually added is removed.
				if (!string.IsNullOrEmpty(this.WyrazenieWartosciAgregowanej))
					tabelaPowiazana.Columns.Remove(NazwaKolumnyZWartosciaAgregowana);
			}
			}
			finally
			{
				tabelaKontrolowana.Columns.Remove(NazwaKolumnyZWartosciaOczekiwana);
			}
		}

		/// <summary>
		/// Materializes the rows once, because they are both aggregated and counted. The result is
		/// true when at least one related row exists, independent of the aggregate value.
		/// </summary>
		bool DajWartoscZagregowana(IEnumerable<DataRow> wierszeTabeliPowiazanej, out object wartosc)
		{
			List<DataRow> wierszeTabeliPowiazanej2 = wierszeTabeliPowiazanej.ToList();

			switch (this.TypAgregacji)
			{
				case TypAgregacji.Liczba:
					wartosc = wierszeTabeliPowiazanej2.Count;
					break;
				case TypAgregacji.Suma:
					if (string.IsNullOrEmpty(this.WyrazenieWartosciAgregowanej))
					{
						// Sum needs the aggregate expression column, so configuring Suma without
						// wartoscAgregowana fails here, at the first controlled row.
						throw new ControlTemplateConfigurationException(Properties.Resources.E_NieZdefiniowanoWartosciAgregowanej);
					}
					// DBNull values are skipped. For example, 2.5, DBNull and 1.5 sum to 4.0, and
					// no rows give 0.0.
					wartosc = wierszeTabeliPowiazanej2
						.Select(b => b[NazwaKolumnyZWartosciaAgregowana])
						.Where(b => !(b is DBNull))
						.Select(Convert.ToDouble)
						.Sum();
					break;
				default:
					throw new NotSupportedException();
			}

			return wierszeTabeliPowiazanej2.Count > 0;
		}

		/// <summary>
		/// Uses floating comparison if either value is double or float. Otherwise it relies on
		/// IComparable.CompareTo, which for boxed int requires the other value to be an int too.
		/// </summary>
		bool PorownajWartoscZagregowanaZOczekiwana(object wartoscZagregowana, object wartoscOczekiwana)
		{
			if (wartoscZagregowana is double || wartoscZagregowana is float || wartoscOczekiwana is double ||
				wartoscOczekiwana is float)
			{
				var wartoscZagregowana2 = Convert.ToDouble(wartoscZagregowana);
				var wartoscOczekiwana2 = Convert.ToDouble(wartoscOczekiwana);

				switch (this.PorownanieWartosciZagregowanejZOczekiwana)
				{
					case OperatorPorownania.WiekszaLubRowna:
						// Tolerates a shortfall up to 0.000001, so 9.9999995 counts as at least
						// 10.
						return (wartoscZagregowana2 >= (wartoscOczekiwana2 - 0.000001));
					default:
						// Any operator other than WiekszaLubRowna is treated as equality within
						// the tolerance, for example 10.0000004 equals 10.
						return Math.Abs(wartoscZagregowana2 - wartoscOczekiwana2) < 0.000001;
				}
			}
			else
			{
				int wynikPorownania = ((IComparable)wartoscZagregowana).CompareTo(wartoscOczekiwana);
				switch (this.PorownanieWartosciZagregowanejZOczekiwana)
				{
					case OperatorPorownania.WiekszaLubRowna:
						return wynikPorownania >= 0;
					default:
						return wynikPorownania == 0;
				}
			}
		}

		/// <summary>
		/// Copies only column names and types, not expressions, so copied values stay fixed. The
		/// added aggregate column gets the default string type, and a name that clashes with an
		/// existing column makes Add throw.
		/// </summary>
		DataTable UtworzTabeleZBledami(DataTable tabela)
		{
			DataTable tabelaZBledami = new DataTable();
			foreach (DataColumn kolumna in tabela.Columns)
			{
				tabelaZBledami.Columns.Add(kolumna.ColumnName, kolumna.DataType);
			}

			tabelaZBledami.Columns.Add(this.NazwaWartosciAgregowanej);

			return tabelaZBledami;
		}

		/// <summary>
		/// Copies values column by column by name, including the temporary expected-value column,
		/// then stores the aggregate, converted to the string column type.
		/// </summary>
		void ZapiszBlad(DataTable tabelaZBledami, DataRow wierszTabeliGlownej, object wartoscZagregowana)
		{
			DataRow wierszBledu = tabelaZBledami.NewRow();
			foreach (DataColumn kolumna in wierszTabeliGlownej.Table.Columns)
			{
				wierszBledu[kolumna.ColumnName] = wierszTabeliGlownej[kolumna.ColumnName];
			}

			wierszBledu[this.NazwaWartosciAgregowanej] = wartoscZagregowana;
			tabelaZBledami.Rows.Add(wierszBledu);
		}

		/// <summary>
		/// With no errors nothing is added, which SetInterpretation detects through an empty
		/// ControlDataElements collection.
		/// </summary>
		void ZapiszWynik(ControlResult wynikKontroli, DataTable tabelaZBledami)
		{
			if (tabelaZBledami.Rows.Count == 0)
			{
				return;
			}

			WynikKontroliWartosciAgregacji wynikKontroliWartosciAgregacji = new WynikKontroliWartosciAgregacji();

			// The table element is optional; the report details below are added regardless.
			TableControlDataElement elementKontroliZWierszami =
				this.CreateTableControlDataElement(tabelaZBledami.Rows.Cast<DataRow>(), tabelaZBledami);
			if (elementKontroliZWierszami != null)
			{
				wynikKontroliWartosciAgregacji.ControlDataElements.Add(elementKontroliZWierszami);
			}

			// Builds one report row per error row, using the configured CSV column list.
			var dostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej =
				new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(this.DajNazweTabeli(), null,
					this.NazwyAtrybutowDoRaportuCsv);

			SzczegolyRaportuTabelarycznego szczegolyRaportuTabelarycznego = new SzczegolyRaportuTabelarycznego();
			szczegolyRaportuTabelarycznego.Wiersze.AddRange(tabelaZBledami.Rows.Cast<DataRow>().Select(
				row => dostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej.UtworzWiersz(row)));

			wynikKontroliWartosciAgregacji.ControlDataElements.Add(szczegolyRaportuTabelarycznego);

			wynikKontroli.ControlDataElements.Add(wynikKontroliWartosciAgregacji);
		}

		/// <summary>
		/// Expects the first element of ControlDataElements to be the
		/// WynikKontroliWartosciAgregacji added by ZapiszWynik. A custom ErrorPhrase receives the
		/// same three format arguments: table name, related table name and expected-value
		/// expression.
		/// </summary>
		public void SetInterpretation(ControlResult controlResult)
		{
			bool czyPustaInterpretacja = (controlResult.ControlDataElements.Count == 0);
			ControlResultInterpretation interpretacja = ControlResultInterpretation.GetInterpretation(controlResult, czyPustaInterpretacja);

			if (controlResult.Result == EControlResult.Performed && !czyPustaInterpretacja)
			{
				string bazowaFraza;
				if (string.IsNullOrEmpty(this.ErrorPhrase))
				{
					bazowaFraza = Resources.BladWartosciAgregacji_Format;
				}
				else
				{
					bazowaFraza = this.ErrorPhrase;
				}

				ControlResultInterpretationPhrase fraza = new ControlResultInterpretationPhrase(
					string.Format(bazowaFraza, this.DajNazweTabeli(), this.DajNazweTabeliPowiazanej(), this.WyrazenieWartosciOczekiwanej));

				// Only a table element is attached to the phrase, as a limited copy; if
				// ZapiszWynik got no table element, the phrase has none.
				TableControlDataElement elementTabeli = controlResult.ControlDataElements[0].ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
				if (elementTabeli != null)
				{
					fraza.RelatedControlDataElement = this.CopyLimitedTable(elementTabeli);
				}

				interpretacja.Phrases.Add(fraza);
			}

			controlResult.Interpretation = interpretacja;
		}

		/// <summary>
		/// Flattens report rows from every aggregation result in the control result, giving an
		/// empty list when the control found no errors.
		/// </summary>
		public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
		{
			List<WierszRaportuTabelarycznego> wiersze = new List<WierszRaportuTabelarycznego>();
			foreach (WynikKontroliWartosciAgregacji wynikKontroliWartosciAgregacji in
				wynikKontroli.ControlDataElements.OfType<WynikKontroliWartosciAgregacji>())
			{
				foreach (var szczegolyRaportuTabelarycznego in
					wynikKontroliWartosciAgregacji.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
				{
					wiersze.AddRange(szczegolyRaportuTabelarycznego.Wiersze);
				}
			}

			return wiersze;
		}

		/// <summary>
		/// The two providers take the key name lists in opposite order, because the key being
		/// looked up is on different tables in the two directions.
		/// </summary>
		IDostawcaWierszyTabeliPowiazanej DajDostawceWierszyTabeliPowiazanej(DataTable tabelaPowiazana,
			DataTable tabelaPosredniczaca)
		{
			switch (this.TabelaWskazanaKluczemObcym)
			{
				case WskazanieKluczaObcego.TabelaPowiazana:
					return
						new DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabelePowiazana(
							this.DajNazwyAtrybutowZKluczemObcym(), this.DajNazwyAtrybutowZKluczemGlownym(),
							tabelaPowiazana, tabelaPosredniczaca, this.CzyWczytanoDaneZewnDoTabeliPowiazanej);
				case WskazanieKluczaObcego.Tabela:
					return
						new DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabeleKontrolowana(
							this.DajNazwyAtrybutowZKluczemGlownym(), this.DajNazwyAtrybutowZKluczemObcym(), tabelaPowiazana,
							!string.IsNullOrEmpty(this.WyrazenieWartosciAgregowanej), this.CzyWczytanoDaneZewnDoTabeliPowiazanej);
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Delegates the lookup to DostawcaDanychZTabeliPowiazanej and keeps only the rows it
		/// reports as current.
		/// </summary>
		class DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabelePowiazana
			: IDostawcaWierszyTabeliPowiazanej
		{
			readonly DostawcaDanychZTabeliPowiazanej _dostawcaDanychZTabeliPowiazanej;

			public DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabelePowiazana(
				IList<string> nazwyAtrybutowZKluczemObcym, IList<string> nazwyAtrybutowZKluczemGlownym,
				DataTable tabelaPowiazana, DataTable tabelaPosredniczaca, bool czyWczytanoDaneZewnDoTabeliPowiazanej)
			{
				// External data is searched only when the control has not already loaded it into
				// the related table.
				_dostawcaDanychZTabeliPowiazanej = new DostawcaDanychZTabeliPowiazanej(nazwyAtrybutowZKluczemObcym,
					tabelaPowiazana, nazwyAtrybutowZKluczemGlownym, tabelaPosredniczaca, null)
					{ CzySzukacDanychZewnetrznych = (czyWczytanoDaneZewnDoTabeliPowiazanej == false) };
			}

			public IEnumerable<DataRow> DajWierszeTabeliPowiazanej(DataRow wierszTabeliGlownej)
			{
				return
					_dostawcaDanychZTabeliPowiazanej.DajWierszeTabeliPowiazanej(wierszTabeliGlownej)
						.Where(b => b.CzyZnalezionoAktualny)
						.Select(b => b.Wiersz);
			}
		}

		/// <summary>
		/// Builds an index of related rows keyed by their foreign key values once, in the
		/// constructor, so each controlled row then costs a single dictionary lookup.
		/// </summary>
		class DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabeleKontrolowana : IDostawcaWierszyTabeliPowiazanej
		{
			/// <summary>
			/// Nazwy atrybutów z kluczem głównym.
			/// </summary>
			readonly IList<string> _nazwyAtrybutowZKluczemGlownym;

			/// <summary>
			/// Słownik wierszy z tabel powiązanej nie wskazujących konkretnego wersjonowanego obiektu.
			/// </summary>
			readonly Dictionary<Klucz, IList<DataRow>> _wierszeTabelePowiazanej =
				new Dictionary<Klucz, IList<DataRow>>();

			public DostawcaWierszyTabeliPowiazanejDlaKluczaObcegoWskazujacegoTabeleKontrolowana(
				IList<string> nazwyAtrybutowZKluczemGlownym, IList<string> nazwyAtrybutowZKluczemObcym,
				DataTable tabelaPowiazana, bool czyJestKolumnaZWyrazeniemWartosciAgregowanej,
				bool czyWczytanoDaneZewnDoTabeliPowiazanej)
			{
				this._nazwyAtrybutowZKluczemGlownym = nazwyAtrybutowZKluczemGlownym;

				// A koniecWersjaObiekt column marks a versioned table, where only rows with an
				// empty end version are indexed. An idObiektu column marks a table whose rows can
				// also come from the external source.
				bool czyTabelaPowWersjonowana = tabelaPowiazana.Columns.Contains("koniecWersjaObiekt");
				bool czyTabelaPowGromadzona = tabelaPowiazana.Columns.Contains("idObiektu");

				HashSet<string> identyfikatoryObiektow = new HashSet<string>();

				foreach (DataRow wiersz in tabelaPowiazana.Rows)
				{
					// The cast requires idObiektu to hold strings. The collected ids are passed as
					// rows to skip, so objects already present locally are not fetched again.
					if (czyTabelaPowGromadzona && wiersz["idObiektu"] is DBNull == false)
						identyfikatoryObiektow.Add((string)wiersz["idObiektu"]);

					if (!czyTabelaPowWersjonowana || wiersz["koniecWersjaObiekt"] is DBNull)
						this.DodajWiersz(wiersz, nazwyAtrybutowZKluczemObcym);
				}

				// External rows are fetched only when they have not been loaded already, and only
				// for tables with idObiektu, filtered to current data.
				if (!czyWczytanoDaneZewnDoTabeliPowiazanej && czyTabelaPowGromadzona)
				{
					IDostawcaDanychZewnetrznych dostawca = FabrykaDostawcyDanychZewnetrznych.Instancja.DajDostawce();
					OpcjePobraniaDanychZewnetrznych opcjePobraniaDanychZewnetrznych = new OpcjePobraniaDanychZewnetrznych
					{
						TabelaWzorcowa = tabelaPowiazana,
						Filtr = OpcjePobraniaDanychZewnetrznych.FiltrDanychAktualnych,
						IdentyfikatoryDoPominiecia = identyfikatoryObiektow
					};

					foreach (DataRow wiersz in dostawca.DajDane(opcjePobraniaDanychZewnetrznych))
					{
						// Rows are put into the related table only when an aggregate expression
						// column exists, so that column is evaluated for them; otherwise they are
						// only indexed.
						if (czyJestKolumnaZWyrazeniemWartosciAgregowanej)
						{
							tabelaPowiazana.Rows.Add(wiersz);
						}

						this.DodajWiersz(wiersz, nazwyAtrybutowZKluczemObcym);
					}
				}
			}

			private void DodajWiersz(DataRow wiersz, IList<string> nazwyAtrybutowZKluczemObcym)
			{
				// The key is built from the foreign key column values in list order.
				// DajWierszeTabeliPowiazanej builds its key from the primary key columns in the
				// same order, and the two must line up.
				Klucz klucz = new Klucz(
						nazwyAtrybutowZKluczemObcym.Select(b => wiersz[b]).ToArray());

				IList<DataRow> wierszeWTabeliPowiazanej;
				if (!this._wierszeTabelePowiazanej.TryGetValue(klucz, out wierszeWTabeliPowiazanej))
					this._wierszeTabelePowiazanej[klucz] = wierszeWTabeliPowiazanej = new List<DataRow>();

				wierszeWTabeliPowiazanej.Add(wiersz);
			}

			public IEnumerable<DataRow> DajWierszeTabeliPowiazanej(DataRow wierszTabeliGlownej)
			{
				Klucz wartoscKlucza = new Klucz(
					this._nazwyAtrybutowZKluczemGlownym.Select(b => wierszTabeliGlownej[b]).ToArray());

				IList<DataRow> wierszeTabeliPowiazanej;
				if (this._wierszeTabelePowiazanej.TryGetValue(wartoscKlucza, out wierszeTabeliPowiazanej))
				{
					return wierszeTabeliPowiazanej;
				}

				// With no match, the empty array gives a count of 0 or a sum of 0.0, and
				// DajWartoscZagregowana reports that nothing was found.
				return new DataRow[0];
			}

			/// <summary>
			/// A composite key with element-wise value equality. Boxed values of different types,
			/// such as int 5 and long 5, are not equal. Rows whose key columns are all DBNull share
			/// one key, because DBNull.Value equals itself.
			/// </summary>
			class Klucz
			{
				readonly object[] _wartosc;

				public Klucz(object[] wartosc)
				{
					this._wartosc = wartosc;
				}

				public override bool Equals(object obj)
				{
					if (ReferenceEquals(this, obj))
					{
						return true;
					}

					Klucz porownywanyKlucz = obj as Klucz;
					if (ReferenceEquals(porownywanyKlucz, null))
					{
						return false;
					}

					if (this._wartosc.Length != porownywanyKlucz._wartosc.Length)
					{
						return false;
					}

					for (int i = 0; i < this._wartosc.Length; i++)
					{
						if (this._wartosc[i].Equals(porownywanyKlucz._wartosc[i]) == false)
						{
							return false;
						}
					}

					return true;
				}

				public override int GetHashCode()
				{
					// The hash is 17 plus 23 times each element's hash, so (1, 2) gives 17 + 23 +
					// 46 = 86. Element order does not change the hash, but Equals still
					// distinguishes the order.
					return this._wartosc.Aggregate(17, (suma, wartosc) => suma + (23 * wartosc.GetHashCode()));
				}
			}
		}

		/// <summary>
		/// Definiuje interfejs dostawcy wierszy w tabeli powiązanej.
		/// </summary>
		interface IDostawcaWierszyTabeliPowiazanej
		{
			/// <summary>
			/// Returns the related rows for one controlled row, or an empty sequence when there are
			/// none.
			/// </summary>
			IEnumerable<DataRow> DajWierszeTabeliPowiazanej(DataRow wierszTabeliGlownej);
		}

		/// <summary>
		/// Typ wskazania kluczem obcym.
		/// </summary>
		public enum WskazanieKluczaObcego
		{
			TabelaPowiazana,
			/// <summary>
			/// Tabela means the related rows hold foreign key columns matched against the
			/// controlled row's primary key columns.
			/// </summary>
			Tabela
		}
	}
}
