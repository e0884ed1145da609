using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Bazowa klasa kontroli weryfikującej unikalność wartości wyrażenia w podanych tabelach
    /// </summary>
    public abstract class BazowaKontrolaUnikalnosci
        : DataSetControlProcessorBase
        , IResultProcessor
        , IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        /// Nazwa kolumny dodawanej do tabeli EGB, zawierającej wyrażenie sprawdzenia unikalnosci
        /// </summary>
        private const string NazwaKolumnyZWyrazeniemUnikalnosci = "__unikalnosc";

        /// <summary>
        /// Konstruktor inicjujący.
        /// </summary>
        /// <param name="id">Id</param>
        protected BazowaKontrolaUnikalnosci(string id) : base(id) { }

        /// <summary>
        /// Konstruktor inicjujący.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Element XML konfiguracji procesora kontroli.</param>
        protected BazowaKontrolaUnikalnosci(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
            // Every child element of the definition becomes one checked table, kept in document
            // order. This order is the table index used in PerformControl and ZapiszWyniki.
            foreach (var element in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                var definicjTabeli = new Tabela(element);
                _definicjeTabel.Add(definicjTabeli);
            }
        }

        /// <summary>
        /// Publiczny dostęp do definicji tabel
        /// </summary>
        public List<Tabela> DefinicjeTabel { get { return _definicjeTabel; } }

        /// <summary>
        /// Obiekt definicji sprawdzanej tabeli
        /// </summary>
        private readonly List<Tabela> _definicjeTabel = new List<Tabela>();

        /// <summary>
        /// Sprawdzenie, czy kontrola bazuje dodatkowo na zawartości repozytorium EGiB
        /// </summary>
        /// <returns>Jeżeli <c>true</c> to kontrola sprawdza unikalność na podstawie zawartości</returns>
        /// <returns>bazy zasilonej danymi EGiB.</returns>
        protected abstract bool CzySprawdzacWRepozytorium();

        /// <summary>
        /// Metoda zwraca wyrażenia bazujące na atrybutach
        /// </summary>
        /// <returns>Wyrażenie bazujące na atrybutach</returns>
        protected abstract string DajWyrazenie();

        /// <summary>
        /// Metoda zwraca nazwę atrybutu, na podstawie którego wyciągamy dane
        /// z repozytorium
        /// </summary>
        /// <returns>Nazwa atrybutu do sparwdzania repozytorium</returns>
        protected virtual string DajAtrybutZrodlaZewn()
        {
            // By default the repository is searched by the same expression that fills the computed
            // column. Subclasses override this when the repository attribute is named differently.
            return DajWyrazenie();
        }

        /// <summary>
        /// Metoda zwraca wartość atrybutu wyrażenia sprawdzającego unikalność
        /// </summary>
        /// <param name="wiersz">Wiersz z tabeli EGB</param>
        /// <returns>Wartość atrybutu sprawdzającego</returns>
        protected virtual object DajWartoscAtrybutuZrodlaZewn(DataRow wiersz)
        {
            // Reads the computed column, so it is only valid for rows of tables that went through
            // PerformControl.
            return wiersz[NazwaKolumnyZWyrazeniemUnikalnosci];
        }

        /// <summary>
        /// Metoda określa ile wartości ma być sprawdzonych. Wartośc fałsz oznacza,
        /// że jedna wartość wystarczy, żeby stwierdic błąd lub poprawność
        /// </summary>
        /// <returns><c>true</c> Należy sprawdzić tyle ile jest podanych wystąpień</returns>
        /// <returns>Domyśle odp to <c>false</c></returns>
        protected virtual bool CzySprawdzicWszystkieDane()
        {
            // When false, one hit in the repository is enough to decide.
            return false;
        }

        protected override string GetDefaultName()
        {
            return string.Format(Resources.KontrolaUnikalnosci_Format, DajWyrazenie());
        }

        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            // The provider is taken once per run and used for every repository lookup.
            var dostawcaDanychZewnetrznych = FabrykaDostawcyDanychZewnetrznych.Instancja.DajDostawce();

            var tabeleArr = new DataTable[DefinicjeTabel.Count];
            // pobranie tabel EGB
            var listaNazwTabel = DefinicjeTabel.Select(definicja => definicja.Nazwa).ToList();

            // to pozwoli mi na zapisanie i szybkie wyszukanie wyrażenia z danymi,
            // które pierwszy raz wystąpiły
            var szczegolyWartosciWyrazenia =
                new Dictionary<object, SzczegolyWartosciWyrazenia>();

            // pobieram teraz tabele EGB do nowej listy
            var wierszeZBledami = new List<DataRow>[DefinicjeTabel.Count];

            for (var i = 0; i < DefinicjeTabel.Count; i++)
            {
                var definicjaTabeli = DefinicjeTabel[i];
                var sprawdzanaTabela = DataSet.Tables[definicjaTabeli.Nazwa];

                if (sprawdzanaTabela == null)
                {
                    NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, definicjaTabeli.Nazwa, controlResult);
                    // A single missing table ends the whole control after the missing-table result
                    // is set. No table is checked and no partial result is written.
                    return;
                }

                var bufforTabeli =
                    NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(sprawdzanaTabela, FiltrNaPodstawieCykluZycia.Aktualne);

                // Jeżeli kopia nie została wykonana, to sami wykonujemy. 
                // Nie możemy modyfikować tabel, które były już wcześniej używane
                if (ReferenceEquals(bufforTabeli, sprawdzanaTabela))
                    bufforTabeli = bufforTabeli.Copy();

                // The column's Expression is evaluated by ADO.NET for every row. DajWyrazenie must
                // therefore be a valid DataColumn expression over this table's columns, or adding
                // it throws.
                bufforTabeli.Columns.Add(NazwaKolumnyZWyrazeniemUnikalnosci).Expression
                    = DajWyrazenie();

                // The array index matches DefinicjeTabel. Results and error rows are later paired
                // with definitions by this same index.
                tabeleArr[i] = bufforTabeli;

                // inicjuję tabelę dla wierszy z błędami danymi
                wierszeZBledami[i] = new List<DataRow>();
            }

            // sprawdzanie tabel EGB
            for (var indeksTabeli = 0; indeksTabeli < DefinicjeTabel.Count; indeksTabeli++)
            {
                foreach (var wiersz in tabeleArr[indeksTabeli].Rows.Cast<DataRow>())
                {
                    var wartoscWyrazenia = wiersz[NazwaKolumnyZWyrazeniemUnikalnosci];

                    // Values from all listed tables share one dictionary. A value repeated in two
                    // different tables counts as a duplicate just as one repeated within a table
                    // does.
                    if (szczegolyWartosciWyrazenia.ContainsKey(wartoscWyrazenia))
                    {
                        // mamy to wyrażenie w słowniku
                        var szczegolyWyrazenia = szczegolyWartosciWyrazenia[wartoscWyrazenia];

                        // The first row holding a value is added to the error list only once, when
                        // its first duplicate turns up. ZapisanoBlad then stops later duplicates
                        // from adding it again. With three equal rows A, B, C the list gets A, B,
                        // C, not A, B, A, C.
                        if (!szczegolyWyrazenia.ZapisanoBlad)
                        {
                            // dodajemy do pierwszego wiersza
                            wierszeZBledami[szczegolyWyrazenia.IndeksTabeliPierwszegoWystapienia].Add(szczegolyWyrazenia.PierwszeWystapienie);
                            szczegolyWyrazenia.ZapisanoBlad = true;
                        }

                        wierszeZBledami[indeksTabeli].Add(wiersz);
                    }
                    else
                    {
                        // sprawdzanie czy nie ma tego wyrażenia w repozytorium egib
                        // i dodanie wyrażenia do słownika unikalwności
                        var szczegolyWyrazenia = szczegolyWartosciWyrazenia[wartoscWyrazenia] = new SzczegolyWartosciWyrazenia()
                        {
                            PierwszeWystapienie = wiersz,
                            IndeksTabeliPierwszegoWystapienia = indeksTabeli,
                        };
                        // The repository is asked only for the first occurrence of each value.
                        // Rows already found to be duplicates within the file are never looked up.
                        if (CzySprawdzacWRepozytorium())
                        {
                            // tworzenie opcji
                            var opcje = new OpcjeSprawdzeniaWystapieniaWartosci()
                                {
                                    // 1) Nazwa atrybutu na podstawie którego wyciągane są
                                    //    dane z elementów repozytorium
                                    NazwaAtrybutu = DajAtrybutZrodlaZewn(),

                                    // 2) Wartość atrybutu, której będą szukane w elementach
                                    //    repozytorium
                                    Wartosc = DajWartoscAtrybutuZrodlaZewn(wiersz),

                                    // 3) Nazwy tabel w których będą szukane dane
                                    NazwyTabel = listaNazwTabel,

                                    // 4) Czy szukać od razu wszystkich danych   
                                    CzySprawdzacWszystkieDane = CzySprawdzicWszystkieDane()
                                };

                            if (dostawcaDanychZewnetrznych.CzyWartoscWystepuje(opcje))
                            {
                                wierszeZBledami[indeksTabeli].Add(wiersz);
                                // The row is already in the list because the repository holds its
                                // value. Setting the flag stops a later duplicate in the file from
                                // adding this first row a second time.
                                szczegolyWyrazenia.ZapisanoBlad = true;
                            }
                        }
                    }
                }
            }

            ZapiszWyniki(controlResult, tabeleArr, wierszeZBledami);
        }

        private void ZapiszWyniki(ControlResult wynikKontroli, DataTable[] tabele, List<DataRow>[] wierszeZBledami)
        {
            for (var indeksTabeli = 0; indeksTabeli < DefinicjeTabel.Count; ++indeksTabeli)
            {
                // Only tables with at least one error row get a result element. An error-free run
                // leaves ControlDataElements empty, and SetInterpretation reads that as success.
                if (wierszeZBledami[indeksTabeli].Count > 0)
                {
                    // The element's value is the table name. SetInterpretation uses it to find the
                    // matching definition and its error text.
                    var wynikKontroliAktualnejTabeli = new TextControlDataElement(DefinicjeTabel[indeksTabeli].Nazwa);
                    var danekontroliSematycznej = CreateTableControlDataElement(wierszeZBledami[indeksTabeli], tabele[indeksTabeli], DefinicjeTabel[indeksTabeli].NazwyAtrybutowDoRaportu);
                    if (danekontroliSematycznej != null)
                        wynikKontroliAktualnejTabeli.ControlDataElements.Add(danekontroliSematycznej);

                    var dostawcaSzczegolow = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(
                        DefinicjeTabel[indeksTabeli].Nazwa, null, DefinicjeTabel[indeksTabeli].NazwyAtrybutowDoRaportuCsv);
                    var szczegolyRaportu = new SzczegolyRaportuTabelarycznego();
                    szczegolyRaportu.Wiersze.AddRange(
                        wierszeZBledami[indeksTabeli].Select(wiersz => dostawcaSzczegolow.UtworzWiersz(wiersz)));
                    wynikKontroliAktualnejTabeli.ControlDataElements.Add(szczegolyRaportu);

                    wynikKontroli.ControlDataElements.Add(wynikKontroliAktualnejTabeli);
                }
            }
        }

        public void SetInterpretation(ControlResult controlResult)
        {
            // An empty result list means no errors.
            var bezBledow = controlResult.ControlDataElements.Count == 0;
            var interpretacja = ControlResultInterpretation.GetInterpretation(controlResult, bezBledow);
            if (controlResult.Result == EControlResult.Performed && !bezBledow)
            {
                // przetwarzanie elementów powrotu kontroli dla aktualnej tabeli
                foreach (var wynik in controlResult.ControlDataElements.OfType<TextControlDataElement>())
                {
                    // wyciągnięcie nazwy tabeli
                    var nazwaTabeli = wynik.Value;
                    // znalezenie odpowiedniej definicji tabeli
                    var definicjaTabeli = DefinicjeTabel.FirstOrDefault((b) => b.Nazwa == nazwaTabeli);
                    string szablonTextu;
                    // The text template is chosen in this order: the table's own errorPhrase, then
                    // the control's ErrorPhrase, then plain "{0}". The GML class name is put into
                    // the {0} slot.
                    if (definicjaTabeli != null && !string.IsNullOrEmpty(definicjaTabeli.TrescBledu))
                    {
                        szablonTextu = definicjaTabeli.TrescBledu;
                    }
                    else if (!string.IsNullOrEmpty(ErrorPhrase))
                    {
                        szablonTextu = ErrorPhrase;
                    }
                    else
                    {
                        szablonTextu = "{0}";
                    }
                    // ustawienie tekstu do tabeli
                    var nazwaKlasyGml = MapowanieNazw.Domyslne.DajNazweKlasyGml(wynik.Value);
                    var zwrot = new ControlResultInterpretationPhrase(string.Format(szablonTextu, nazwaKlasyGml));

                    var elementyKontroli = wynik.ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                    if (elementyKontroli != null)
                    {
                        // The report gets a size-limited copy of the error table, not the full
                        // one.
                        zwrot.RelatedControlDataElement = CopyLimitedTable(elementyKontroli);
                    }

                    interpretacja.Phrases.Add(zwrot);
                }
            }

            controlResult.Interpretation = interpretacja;
        }

        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            var ret = new List<WierszRaportuTabelarycznego>();
            // Gathers the CSV rows of all tables into one list, in table order.
            foreach (var wynikKontroliPierwszego in wynikKontroli.ControlDataElements.OfType<TextControlDataElement>())
            {
                foreach (var wynikiRaportu in wynikKontroliPierwszego.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    ret.AddRange(wynikiRaportu.Wiersze);
                }
            }
            return ret;
        }

        /// <summary>
        /// Klasa definicji tabeli
        /// </summary>
        public class Tabela : XmlConfiguredClass
        {
            /// <summary>
            /// Nazwa tabeli
            /// </summary>
            [DefinitionXmlAttributeName("nazwa", Required = true)]
            private string _nazwa;

            /// <summary>
            /// Atrybuty z tabeli do raportu HTML.
            /// </summary>
            [DefinitionXmlAttributeName("reportColumns")]
            private string _nazwyAtrybutowDoRaportu;

            /// <summary>
            /// Atrybuty do raportu CSV.
            /// </summary>
            [DefinitionXmlAttributeName("csvReportColumns")]
            private string _nazwyAtrybutowDoRaportuCsv;

            /// <summary>
            /// Błąd wyświetlany w raporcie
            /// </summary>
            [DefinitionXmlAttributeName("errorPhrase")]
            private string _trescBledu;

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="nazwa">Nazwa tabeli</param>
            public Tabela(string nazwa)
            {
                // An empty name is rejected the same way as null, with ArgumentNullException.
                if (string.IsNullOrEmpty(nazwa))
                    throw new System.ArgumentNullException("nazwa");

                _nazwa = nazwa;
            }

            /// <summary>
            /// Konstruktor XML
            /// </summary>
            /// <param name="configurationElement">Element konfiguracji</param>
            public Tabela(XmlElement configurationElement)
                : base(configurationElement)
            {
            }

            /// <summary>
            /// Nazwa tabeli
            /// </summary>
            public string Nazwa
            {
                get { return _nazwa; }
                set
                {
                    if (string.IsNullOrEmpty(value))
                        throw new System.ArgumentNullException("value");

                    _nazwa = value;
                }
            }

            /// <summary>
            /// Nazwy atrybutów do raportu.
            /// </summary>
            public string NazwyAtrybutowDoRaportu { get { return _nazwyAtrybutowDoRaportu; } set { _nazwyAtrybutowDoRaportu = value; } }

            /// <summary>
            /// Nazwy atrybutów do raportu CSV.
            /// </summary>
            public string NazwyAtrybutowDoRaportuCsv { get { return _nazwyAtrybutowDoRaportuCsv; } set { _nazwyAtrybutowDoRaportuCsv = value; } }

            /// <summary>
            /// Treść wyświetlanego w raporcie szablon błędu semantycznego
            /// </summary>
            public string TrescBledu
            {
                get { return _trescBledu; }
                set { _trescBledu = value; }
            }
        }

        /// <summary>
        /// Klasa przechowuje szczegóły tablicy unikalnosci. Przechowuje pierwsze wystąpienie wyrażenia
        /// w repozytorium/dokumentach EGB
        /// </summary>
        private class SzczegolyWartosciWyrazenia
        {
            /// <summary>
            /// Pierwsze wystąpienie wyrażenia w jednej z podanych tabel dokumentu
            /// </summary>
            public DataRow PierwszeWystapienie;

            /// <summary>
            /// Indeks podanej tabeli, w którym znajduje się dokument z pierwszym wystąpieniem
            /// wyrażenia
            /// </summary>
            public int IndeksTabeliPierwszegoWystapienia;

            /// <summary>
            /// Wartość oznacza czy pierwszy wystąpienie wyrażenia będzie jako błąd kontroli
            /// </summary>
            public bool ZapisanoBlad;
        }
    }
}
