/*
 * Checks that values of chosen attributes of one table match regular expressions, each pattern
 * with an optional row condition. Patterns and an optional join come from the XML definition.
 * PerformControl narrows the table to current rows, joins it with its main table and, if
 * configured, a related table, then tests every row against every pattern and emits one result
 * element per pattern that has failures. SetInterpretation turns those elements into phrases, and
 * DajSzczegoly gathers their CSV report rows.
 */
namespace JALLANIA.Kontrole.Kontrole
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml;
    using GaltaLix.SKD.Common.BusinessLogic;
    using GaltaLix.SKD.Common.BusinessLogic.Control;
    using GaltaLix.SKD.Common.BusinessLogic.Data;
    using GaltaLix.SKD.Common.Util;

    /// <summary>
    /// Proces kontroli sprawdzający zgodność atrybutu z wyrażeniem regularnym.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaPoprawnosciTekstu")]
    public class KontrolaPoprawnosciTekstu : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        /// Określa nazwę tabeli używanej w kontroli.
        /// </summary>
        [DefinitionXmlAttributeName("tabela", Required = true)] private string _nazwaTabeli;

        /// <summary>
        /// Określa nazwę tabeli głównej do kontroli semantycznej.
        /// </summary>
        [DefinitionXmlAttributeName("tabelaGlowna")] private string _nazwaTabeliGlownej;

        /// <summary>
        /// Określa nazwy atrybutów, na podstawie których tworzony jest plik csv.
        /// </summary>
        [DefinitionXmlAttributeName("csvReportColumns")] private string _nazwyAtrybutowDoRaportuCsv;
        /// <summary>
        /// Patterns in configuration order; a pattern's index also names its condition column and
        /// indexes the per-pattern arrays in PerformControl.
        /// </summary>
        private readonly List<WzorzecKontroliPoprawnosciTekstu> _wzorce = new List<WzorzecKontroliPoprawnosciTekstu>();

        /// <summary>
        /// Inicjalizuje <see cref="KontrolaPoprawnosciTekstu"/>.
        /// </summary>
        /// <param name="id">Identyfikator procesu kontroli.</param>
        /// <param name="nazwaTabeli">Nazwa tabeli używanej w procesie kontroli.</param>
        /// <exception cref="ArgumentNullException"><paramref name="id"/> lub <paramref name="nazwaTabeli"/> mają wartość <see langword="null" />.</exception>
        public KontrolaPoprawnosciTekstu(string id, string nazwaTabeli)
            : base(id)
        {
            // An empty name is rejected as well as null, both with ArgumentNullException.
            if (string.IsNullOrEmpty(nazwaTabeli))
            {
                throw new ArgumentNullException("nazwaTabeli");
            }

            _nazwaTabeli = nazwaTabeli;
        }

        /// <summary>
        /// Inicjalizuje <see cref="KontrolaPoprawnosciTekstu"/>.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Element definiujący konfigurację procesu w schemacie procesów weryfikacji danych.</param>
        /// <exception cref="ArgumentNullException">Parametr <paramref name="controlProcessorDefinitionElement"/> ma wartość <see langword="null" />.</exception>
        public KontrolaPoprawnosciTekstu(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {

            // Child elements other than a join or a pattern are skipped; a later join replaces an
            // earlier one.
            foreach (XmlElement element in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.LocalName == "Zlaczenie")
                {
                    Zlaczenie = new Zlaczenie(element);
                    continue;
                }

                if (element.LocalName == "Wzorzec")
                {
                    var wzorzec = new WzorzecKontroliPoprawnosciTekstu(element);
                    _wzorce.Add(wzorzec);
                    continue;
                }
            }
        }

        /// <summary>
        /// Pobiera i ustawia nazwę &lt;tabelaPrzestrzeniNazw&gt; używanej w procesie kontroli.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Wartość podana podczas ustawiania właściwości jest równa <see langword="null"/> lub jest pustym ciągiem.
        /// </exception>
        public string NazwaTabeli
        {
            get
            {
                return _nazwaTabeli;
            }
            set
            {
                // Same rule as the constructor: null and empty are both rejected.
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }
                _nazwaTabeli = value;
            }
        }

        /// <summary>
        /// Pobiera i ustawia nazwę &lt;tabelaPrzestrzeniNazw&gt; głównej używanej w procesie kontroli.
        /// </summary>
        public string NazwaTabeliGlownej
        {
            get { return _nazwaTabeliGlownej; }
            set { _nazwaTabeliGlownej = value; }
        }

        /// <summary>
        /// Określa nazwy atrybutów, na podstawie których tworzony jest plik csv.
        /// </summary>
        public string NazwyAtrybutowDoRaportuCsv
        {
            get { return _nazwyAtrybutowDoRaportuCsv; }
            set { _nazwyAtrybutowDoRaportuCsv = value; }
        }

        /// <summary>
        /// A connection between the table with tested attribute and another table.
        /// </summary>
        public Zlaczenie Zlaczenie { get; set; }

        /// <summary>
        /// Pobiera listę wzorców.
        /// </summary>
        public List<WzorzecKontroliPoprawnosciTekstu> Wzorce
        {
            get { return _wzorce; }
        }

        /// <inheritdoc />
        public override string SourceTableName
        {
            get
            {
                // The main table name wins when set; otherwise the checked table's name is
                // reported as the source.
                return string.IsNullOrEmpty(NazwaTabeliGlownej) ? NazwaTabeli : NazwaTabeliGlownej;
            }
        }

        /// <inheritdoc />
        protected override string GetDefaultName()
        {
            return string.Format(Properties.Resources.KontrolaPoprawnosciTekstu_Format, NazwaTabeli);
        }

        /// <inheritdoc />
        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            DataTable tabela = DataSet.Tables[NazwaTabeli];
            if (tabela == null)
            {
                // A missing table gives a not-critical unable-to-perform result and no pattern is
                // checked.
                NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, NazwaTabeli, controlResult);
                return;
            }

            // Narrowed by FiltrujNaPodstawieCykluZycia with Aktualne, so only current rows take
            // part in the check.
            tabela = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabela, FiltrNaPodstawieCykluZycia.Aktualne);
            // Joined with the configured main table; the result replaces the working table, so
            // patterns and report columns can use its attributes.
            var wladcaPolaczen = new PolaczeniaTabel.WladcaPolaczen(DataSet, tabela, _nazwaTabeliGlownej);
            tabela = wladcaPolaczen.Polacz();

            if (Zlaczenie != null)
            {
                // Optional extra join with the related table taken from DataSet by name, with both
                // key lists split on commas.
                var manager =
                    new PolaczeniaTabel.MenadzerPolaczenTabel(DataSet.Tables[Zlaczenie.NazwaTabeliPowiazanej], tabela,
                                                              Zlaczenie.NazwaAtrybutuZKluczemTabeliPowiazanej.Split(','),
                                                              Zlaczenie.NazwaAtrybutuZKluczemObcym.Split(','));
                tabela = manager.PolaczTable();
            }

            // The table is copied only when at least one pattern has a condition, so the computed
            // columns go onto the copy and leave the table produced by the joins unchanged.
            if (_wzorce.Any(b => !string.IsNullOrEmpty(b.Warunek)))
            {
                tabela = tabela.Copy();
                for (int i = 0; i < _wzorce.Count; i++)
                {
                    if (!string.IsNullOrEmpty(_wzorce[i].Warunek))
                    {
                        // Each condition becomes a boolean expression column named after its
                        // pattern index, which the DataTable evaluates for every row; a condition
                        // on the pattern at index 2 gives column "__warunek2".
                        tabela.Columns.Add("__warunek" + i, typeof(bool), _wzorce[i].Warunek);
                    }
                }
            }

            var wzorce = new Regex[_wzorce.Count];
            var wiersze = new List<DataRow>[_wzorce.Count];
            var szczegolyRaportu = new SzczegolyRaportuTabelarycznego[_wzorce.Count];
            var dostawcaSczegolowRaportuTabelarycznego = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(NazwaTabeli,
                                                                                                                  NazwaTabeliGlownej,
                                                                                                                  NazwyAtrybutowDoRaportuCsv);

            for (int i = 0; i < _wzorce.Count; i++)
            {
                // The pattern is wrapped in a non-capturing group and anchored, so the whole value
                // must match: "[0-9]{2}" accepts "12" but rejects "123", and alternatives such as
                // "a|b" stay inside both anchors.
                wzorce[i] = new Regex("^(?:" + _wzorce[i].Wzorzec + ")$");
                wiersze[i] = new List<DataRow>();
                szczegolyRaportu[i] = new SzczegolyRaportuTabelarycznego();
            }

            // Every row is tested against every pattern, so one row can be reported under several
            // patterns.
            foreach (DataRow row in tabela.Rows)
            {
                for (int i = 0; i < _wzorce.Count; i++)
                {
                    // A pattern without a condition has no such column and applies to every row; a
                    // pattern with one skips rows where it evaluates to false.
                    if (tabela.Columns.Contains("__warunek" + i) && !Convert.ToBoolean(row["__warunek" + i]))
                    {
                        continue;
                    }

                    object wartoscPola = row[_wzorce[i].NazwaAtrybutu];

                    // Empty (DBNull) values are never reported; other values are compared through
                    // their string form.
                    if ((wartoscPola is DBNull) || wzorce[i].IsMatch(wartoscPola.ToString()))
                    {
                        continue;
                    }

                    // The failing row is kept for the result table and, in the same step, turned
                    // into a CSV report row.
                    wiersze[i].Add(row);
                    szczegolyRaportu[i].Wiersze.Add(dostawcaSczegolowRaportuTabelarycznego.UtworzWiersz(row));
                }
            }

            for (int i = 0; i < _wzorce.Count; i++)
            {
                // Patterns with no failing rows add nothing, so a clean run leaves the result
                // empty and SetInterpretation treats it as succeeded.
                if (wiersze[i].Count > 0)
                {
                    // Carries the pattern text and attribute name that the interpretation phrase
                    // needs later.
                    var wynik = new WynikKontroliPoprawnosciTekstu(_wzorce[i]);

                    // The table element is built from the working table, which may be the copy
                    // with condition columns.
                    TableControlDataElement tableControlDataElement = CreateTableControlDataElement(wiersze[i], tabela);
                    if (tableControlDataElement != null)
                    {
                        wynik.ControlDataElements.Add(tableControlDataElement);
                    }

                    wynik.ControlDataElements.Add(szczegolyRaportu[i]);

                    controlResult.ControlDataElements.Add(wynik);
                }
            }
        }

        /// <inheritdoc />
        public void SetInterpretation(ControlResult controlResult)
        {
            // Success means the result holds no elements; a missing-table result holds its message
            // and so does not count as succeeded.
            bool succeded = controlResult.ControlDataElements.Count == 0;

            ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, succeded);
            // Phrases are built only for a performed control, so a missing-table result gets none.
            if (controlResult.Result == EControlResult.Performed)
            {
                UtworzFrazyInterpretacji(interpretation.Phrases, controlResult);
            }
            controlResult.Interpretation = interpretation;
        }

        private void UtworzFrazyInterpretacji(List<ControlResultInterpretationPhrase> frazy, ControlResult wynikKontroli)
        {
            foreach (WynikKontroliPoprawnosciTekstu cde in wynikKontroli.ControlDataElements.OfType<WynikKontroliPoprawnosciTekstu>())
            {
                string fraza;
                // An empty ErrorPhrase falls back to the resource default just like null; the
                // format receives {0} the pattern, {1} the attribute name and {2} the table name.
                if (string.IsNullOrEmpty(ErrorPhrase))
                {
                    fraza = Properties.Resources.BladTekstu_Format;
                }
                else
                {
                    fraza = ErrorPhrase;
                }

                var warning = new ControlResultInterpretationPhrase(string.Format(fraza, cde.Wzorzec, cde.NazwaAtrybutu, NazwaTabeli));
                TableControlDataElement table = cde.ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();

                if (table != null)
                {
                    // The phrase gets the table through CopyLimitedTable rather than the stored
                    // element itself.
                    warning.RelatedControlDataElement = CopyLimitedTable(table);
                }

                frazy.Add(warning);
            }
        }

        /// <summary>
        /// Pobiera szczegóły raportu tabelarycznego.
        /// </summary>
        /// <param name="wynikKontroli">Wynik kontroli.</param>
        /// <returns>Szczegóły dotyczące raportu csv.</returns>
        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            var szczegoly = new List<WierszRaportuTabelarycznego>();
            // Collects report rows of all pattern results in pattern order; returns an empty list
            // when every value matched.
            foreach (WynikKontroliPoprawnosciTekstu controlDataElement in wynikKontroli.ControlDataElements.OfType<WynikKontroliPoprawnosciTekstu>())
            {
                foreach (SzczegolyRaportuTabelarycznego szczegolyRaportuTabelarycznego in
                    controlDataElement.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    szczegoly.AddRange(szczegolyRaportuTabelarycznego.Wiersze);
                }
            }

            return szczegoly;
        }
    }
}
