/*
 * Checks every current row of a configured table and reports the rows whose number of links to
 * other objects, counted through configured foreign-key attributes, is lower than a minimum. The
 * links come from the child elements of the XML definition, or are added by callers through
 * Powiazania when the id-based constructor is used. PerformControl resolves the tables and builds
 * one foreign-key value provider per link. It sums the non-null key values for each row and copies
 * failing rows into an error table with an extra count column. ZapiszWynik wraps that table and a
 * tabular report in one result element, which SetInterpretation and DajSzczegoly later read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Kontrola sprawdzająca, czy liczba powiązań między obiektami nie jest mniejsza od zadanego progu.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaLiczbyPowiazanMiedzyObiektami")]
    public class KontrolaLiczbyPowiazanMiedzyObiektami : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        /// Name of the int column appended to the error table. It must not already exist in the
        /// controlled table, because Columns.Add throws on a duplicate column name.
        /// </summary>
        private const string NazwaKolumnyZLiczbaPowiazan = "liczba_powiazan";

        /// <summary>
        /// Filled from the required "tabela" attribute when the XML constructor is used; the
        /// id-based constructor rejects null or empty names instead.
        /// </summary>
        [DefinitionXmlAttributeName("tabela", Required = true)]
        private string _nazwaTabeli = null;

        /// <summary>
        /// A row fails only when its count is strictly lower than this value. Counts are never
        /// negative, so a minimum of 0 never produces an error and a minimum of 1 flags rows with
        /// no non-null key at all.
        /// </summary>
        [DefinitionXmlAttributeName("minimalnaLiczbaPowiazan", Required = true)]
        private int _minimalnaLiczbaPowiazan = 0;

        /// <summary>
        /// Passed unchanged to the tabular report provider in ZapiszWynik as its column list.
        /// </summary>
        [DefinitionXmlAttributeName("csvReportColumns")]
        private string _nazwyAtrybutowDoRaportuCsv = null;

        /// <summary>
        /// List order matters: PerformControl builds the providers at the same indexes as the
        /// entries here.
        /// </summary>
        readonly List<Powiazanie> _powiazania = new List<Powiazanie>();

        /// <summary>
        /// Leaves Powiazania empty. With no links every row counts 0, so any minimum above 0 flags
        /// every current row.
        /// </summary>
        public KontrolaLiczbyPowiazanMiedzyObiektami(string id, string nazwaTabeli, int minimalnaLiczbaPowiazan)
            : base(id)
        {
            if (string.IsNullOrEmpty(nazwaTabeli))
                throw new ArgumentNullException("nazwaTabeli");

            _nazwaTabeli = nazwaTabeli;
            _minimalnaLiczbaPowiazan = minimalnaLiczbaPowiazan;
        }

        /// <summary>
        /// OfType skips text and comment nodes, but every child element, whatever its name, is read
        /// as a link definition.
        /// </summary>
        public KontrolaLiczbyPowiazanMiedzyObiektami(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
            foreach (XmlElement powiazanieXmlElement in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                Powiazanie powiazanie = new Powiazanie(powiazanieXmlElement);
                Powiazania.Add(powiazanie);
            }
        }

        public string NazwaTabeli
        {
            get { return _nazwaTabeli; }
            set { _nazwaTabeli = value; }
        }

        public int MinimalnaLiczbaPowiazan
        {
            get { return _minimalnaLiczbaPowiazan; }
            set { _minimalnaLiczbaPowiazan = value; }
        }

        public List<Powiazanie> Powiazania
        {
            get { return _powiazania; }
        }

        /// <summary>
        /// Nazwy atrybutów wynikowych tabeli, które powinny trafić do raportu w formacie CSV.
        /// </summary>
        public string NazwyAtrybutowDoRaportuCsv
        {
            get { return _nazwyAtrybutowDoRaportuCsv; }
            set { _nazwyAtrybutowDoRaportuCsv = value; }
        }

        /// <summary>
        /// The name of the table to preprocess (base for control).
        /// </summary>
        public override string SourceTableName
        {
            get { return NazwaTabeli; }
        }

        protected override string GetDefaultName()
        {
            // The controlled table name is the only format argument passed to the resource string.
            return string.Format(Properties.Resources.KontrolaLiczbyPowiazanMiedzyObiektami_Format, NazwaTabeli);
        }

        public override void PerformControl(GaltaLix.SKD.Common.BusinessLogic.Data.DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            // A missing controlled table sets the result through the shared helper and ends the
            // control before anything is counted.
            DataTable tabelaKontrolowana = DataSet.Tables[NazwaTabeli];
            if (tabelaKontrolowana == null)
            {
                NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, NazwaTabeli, controlResult);
                return;
            }

            // Only rows kept by the current life-cycle filter are counted. The error table is
            // cloned from this filtered table, so its schema matches the rows written to it.
            tabelaKontrolowana = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabelaKontrolowana, FiltrNaPodstawieCykluZycia.Aktualne);

            DostawcaWartosciKluczyObcych[] dostawcyWartosciKluczyObcych = new DostawcaWartosciKluczyObcych[Powiazania.Count];
            for (int i = 0; i < Powiazania.Count; i++)
            {
                string nazwaTabeliPosredniczacej = Powiazania[i].NazwaTabeliPosredniczacej;
                DataTable tabelaPosrednicząca;
                // A null or empty intermediate table name both lead to a null table being passed
                // to the provider.
                if (string.IsNullOrEmpty(nazwaTabeliPosredniczacej))
                {
                    tabelaPosrednicząca = null;
                }
                else
                {
                    tabelaPosrednicząca = DataSet.Tables[nazwaTabeliPosredniczacej];
                    // A named but absent intermediate table stops the whole control at this link.
                    // No error table is produced, even if earlier links resolved.
                    if (tabelaPosrednicząca == null)
                    {
                        NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, nazwaTabeliPosredniczacej, controlResult);
                        return;
                    }
                }
                // The attribute setting is split on ',' with no trimming, so "a,b" yields two
                // attribute names for the same provider.
                dostawcyWartosciKluczyObcych[i] = new DostawcaWartosciKluczyObcych(Powiazania[i].NazwaAtrybutuZKluczemObcym.Split(','), tabelaPosrednicząca);
            }

            DataTable tabelaZBledami = UtworzTabeleZBledami(tabelaKontrolowana);
            foreach (DataRow wiersz in tabelaKontrolowana.Rows)
            {
                // Each provider returns key values as object arrays for the row. Only arrays with
                // no DBNull element are counted, and the counts are summed over all links.
                // Example: link 1 yields [5] and [DBNull], link 2 yields [7,8]; the sum is 1 + 1 =
                // 2. With a minimum of 3 the row is written with count 2.
                int liczbaPowiazan = dostawcyWartosciKluczyObcych
                    .Aggregate(0, (sumaPowiazan, dostawca) => sumaPowiazan + dostawca.DajWartosciKluczaObcego(wiersz).Count(CzyNieJestNull));
                if (liczbaPowiazan < MinimalnaLiczbaPowiazan)
                {
                    ZapiszBlad(tabelaZBledami, wiersz, liczbaPowiazan);
                }
            }

            ZapiszWynik(controlResult, tabelaZBledami);
        }

        /// <summary>
        /// A composite key counts only when every element is non-DBNull. An empty array also
        /// counts, because Any returns false for it.
        /// </summary>
        private static bool CzyNieJestNull(object[] wartosc)
        {
            return !wartosc.Any(elementWartosci => elementWartosci is DBNull);
        }

        private static DataTable UtworzTabeleZBledami(DataTable tabela)
        {
            // Clone copies the columns and constraints but no rows.
            DataTable tabelaZBledami = tabela.Clone();
            tabelaZBledami.Columns.Add(NazwaKolumnyZLiczbaPowiazan, typeof (int));
            return tabelaZBledami;
        }

        private static void ZapiszBlad(DataTable tabelaZBledami, DataRow wiersz, int liczbaPowiazan)
        {
            DataRow wierszZBledami = tabelaZBledami.NewRow();
            // Copies by column name from the source row's own table. That table is the one the
            // error table was cloned from, so every name exists in the target.
            foreach (DataColumn kolumna in wiersz.Table.Columns)
            {
                wierszZBledami[kolumna.ColumnName] = wiersz[kolumna.ColumnName];
            }
            wierszZBledami[NazwaKolumnyZLiczbaPowiazan] = liczbaPowiazan;
            tabelaZBledami.Rows.Add(wierszZBledami);
        }

        void ZapiszWynik(ControlResult wynikKontroli, DataTable tabelaZBledami)
        {
            // With no failing rows nothing is added to controlResult. SetInterpretation then sees
            // zero data elements and treats the control as passed.
            if (tabelaZBledami.Rows.Count == 0)
                return;

            WynikKontroliLiczbyPowiazanMiedzyObiektami wynik = new WynikKontroliLiczbyPowiazanMiedzyObiektami();

            // The base helper may return null; then only the tabular report is stored in the
            // wrapper.
            TableControlDataElement szczegoly = CreateTableControlDataElement(tabelaZBledami.Rows.Cast<DataRow>(), tabelaZBledami);
            if (szczegoly != null)
            {
                wynik.ControlDataElements.Add(szczegoly);
            }

            SzczegolyRaportuTabelarycznego raport = new SzczegolyRaportuTabelarycznego();
            DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej dostawcaSzczegolowRaportuTabelarycznego = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(NazwaTabeli, null, NazwyAtrybutowDoRaportuCsv);
            // One report row is created per failing row, in the same order as the error table.
            raport.Wiersze.AddRange(tabelaZBledami.Rows.Cast<DataRow>().Select(wiersz => dostawcaSzczegolowRaportuTabelarycznego.UtworzWiersz(wiersz)));
            wynik.ControlDataElements.Add(raport);

            // All details of one run sit under this single wrapper. SetInterpretation and
            // DajSzczegoly both look inside it rather than at the top level.
            wynikKontroli.ControlDataElements.Add(wynik);
        }

        public void SetInterpretation(ControlResult controlResult)
        {
            // Success is defined purely as an empty ControlDataElements collection, which
            // ZapiszWynik leaves empty when no row failed.
            bool controlOk = controlResult.ControlDataElements.Count == 0;
            ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, controlOk);
            if ((controlResult.Result == EControlResult.Performed) && !controlOk)
            {
                // generate message about the error
                string komunikat;
                // A configured ErrorPhrase replaces the default resource message.
                if (string.IsNullOrEmpty(ErrorPhrase))
                {
                    komunikat = Properties.Resources.BladKontroliLiczbyPowiazanMiedzyObiektami;
                }
                else
                {
                    komunikat = ErrorPhrase;
                }
                ControlResultInterpretationPhrase npha = new ControlResultInterpretationPhrase(komunikat);
                // Assumes the first data element is the wrapper added by ZapiszWynik. The table
                // element is missing when the base helper returned null, and then the phrase
                // carries no related table.
                TableControlDataElement tablica = controlResult.ControlDataElements[0].ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                if (tablica != null)
                    npha.RelatedControlDataElement = CopyLimitedTable(tablica);

                interpretation.Phrases.Add(npha);
            }
            controlResult.Interpretation = interpretation;
        }

        /// <summary>
        /// Collects the report rows of every wrapper in the result. The list is empty when the
        /// control passed.
        /// </summary>
        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            List<WierszRaportuTabelarycznego> szczegoly = new List<WierszRaportuTabelarycznego>();

            foreach (WynikKontroliLiczbyPowiazanMiedzyObiektami wynikLiczby in wynikKontroli.ControlDataElements.OfType<WynikKontroliLiczbyPowiazanMiedzyObiektami>())
            {
                foreach (SzczegolyRaportuTabelarycznego szczegolyRaportuTabelarycznego in wynikLiczby.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    szczegoly.AddRange(szczegolyRaportuTabelarycznego.Wiersze);
                }
            }
            return szczegoly;
        }

        /// <summary>
        /// Deskryptor powiązania z innym obiektem. Traktujemy wszystkie kolumny o przekazanej w konstruktorze nazwie
        /// jako wartości kluczy obcych.
        /// </summary>
        public class Powiazanie : XmlConfiguredClass
        {
            /// <summary>
            /// Nazwa(y) atrybutu w tabeli głównej, przez który jest realizowane połączenie z obiektem, który powiązanie ma wskazywać
            /// (nie ogranicza się rodzajem powiązania). Zdefiniowanie więcej niż jednego powoduje sumowanie wystąpień powiązań ze wszystkich wskazanych atrybutów.
            /// </summary>
            [DefinitionXmlAttributeName("kluczObcy", Required = true)]
            private string _nazwaAtrybutuZKluczemObcym;

            /// <summary>
            /// Pośrednia tabela połączenia, czyli tabela zawierająca klucz obcy. Zdefiniowanie nazwy powoduje, że
            /// klucze obce są wyszukiwane w tabeli pośredniczącej.
            /// </summary>
            [DefinitionXmlAttributeName("tabelaPosredniczaca")]
            private string _nazwaTabeliPosredniczacej;

            /// <summary>
            /// Inicjalizuje nową instancję klasy
            /// </summary>
            /// <param name="nazwaAtrybutuZKluczemObcym">Nazwa(y) atrybutu w tabeli głównej, przez który jest realizowane połączenie z obiektem, który powiązanie ma wskazywać</param>
            public Powiazanie(string nazwaAtrybutuZKluczemObcym)
            {
                // Unlike this constructor and the setter, the XML constructor does no null check
                // of its own here; the attribute is only marked as required.
                if (string.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym))
                    throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");

                _nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
            }

            /// <summary>
            /// Inicjalizuje nową instancję klasy
            /// </summary>
            /// <param name="configurationElement">Element XML z konfiguracją powiązania</param>
            public Powiazanie(XmlElement configurationElement)
                : base(configurationElement)
            {
            }

            /// <summary>
            /// Pobiera lub ustawia nazwę(y) atrybutu w tabeli głównej, przez który jest realizowane połączenie z obiektem, który powiązanie ma wskazywać
            /// (nie ogranicza się rodzajem powiązania). Zdefiniowanie więcej niż jednego powoduje sumowanie wystąpień powiązań ze wszystkich wskazanych atrybutów.
            /// </summary>
            public string NazwaAtrybutuZKluczemObcym
            {
                get { return _nazwaAtrybutuZKluczemObcym; }
                set
                {
                    if (string.IsNullOrEmpty(value))
                        throw new ArgumentNullException("value");

                    _nazwaAtrybutuZKluczemObcym = value;
                }
            }

            /// <summary>
            /// Pobiera lub ustawia nazwę pośredniej tabeli połączenia.
            /// </summary>
            /// <see cref="_nazwaTabeliPosredniczacej"/>
            public string NazwaTabeliPosredniczacej
            {
                // PerformControl treats both null and an empty string as having no intermediate
                // table.
                get { return _nazwaTabeliPosredniczacej; }
                set { _nazwaTabeliPosredniczacej = value; }
            }
        }
    }
}
