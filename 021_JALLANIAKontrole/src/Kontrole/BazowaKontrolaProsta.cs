using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Bazowa klasa kontroli prostych można stosować do implementacji kontroli prostych dowolnego typu
    /// dla danych dwuwymiarowych. Zaimplementowano wsparcie dla danych niepoprawnych przez stworzenie 
    /// tablicy błędów, dzięki czemu procesor kontroli sam będąc w stanie utworzyć tablice niepoprawnych
    /// danych daje ułatwienie programistom, którzy będą musieli utworzyć w swoich klasach tylko jedną 
    /// metodę <seealso cref="WykonajKontrole"/>. Dodatkowo kontrolę można powiązać z reguła biznesową i zastepować 
    /// ja wyrażeniem w jezyku X-Platform zapisanym w xmlu stąd dodatkowo właściwość do określania nazwy kolumny 
    /// z opisem błędu, która nie jest obowiązkowa.
    /// Domyślnie przyjęło się, że pierwotna tabela i tabela bledów posiadają ten sam zestaw kolumn.
    /// </summary>
    public abstract class BazowaKontrolaProsta : DataSetControlProcessorBase, IResultProcessor, IDostawcaSzczegolowRaportuTabelarycznego
    {
        #region pola

        /// <summary>
        /// Required table name from the XML definition. The property setter rejects null and empty
        /// values.
        /// </summary>
        [DefinitionXmlAttributeName("tabela", Required = true)]
        private string _nazwaTabeli;

        /// <summary>
        /// Row filter passed together with the table name to the table provider.
        /// </summary>
        [DefinitionXmlAttributeName("filtr")]
        private string _filtr;
        
        /// <summary>
        /// Parsed case-insensitively into the lifecycle filter in the XML constructor. When absent
        /// it defaults to Aktualne, and an unknown name makes Enum.Parse throw there.
        /// </summary>
        [DefinitionXmlAttributeName("kontroluj")]
        private string _strFiltrNaPodstawieCykluZycia;        
        
        /// <summary>
        /// Optional. When unset, the getter falls back to the standard column name "__opis_bledu".
        /// </summary>
        [DefinitionXmlAttributeName("nazwaOpisuBledu")]
        private string _nazwaOpisuBledu;

        [DefinitionXmlAttributeName("csvReportColumns", Required = false)]
        private string _nazwyAtrybutowDoRaportuCsv;

        /// <summary>
        /// Recreated at the start of every PerformControl, so it is usable only during a run.
        /// </summary>
        private IDostawcaTabel DostawcaTabel;

        private const string StandardowaKolumnaOpisuBledu = "__opis_bledu";
        #endregion

        #region metody

        /// <summary>
        /// Metoda do przetwarzania atrybutów kontroli. Przetwarzanie odbywa się przed wykonaniem kontroli. Można ja zaimplementować
        /// w kazdej klasie pochodnej.
        /// </summary>
        protected virtual void PrzetworzAtrybuty()
        {
        }

        /// <summary>
        /// Metoda do przetwarzania tabeli kontrolowanej, którą będzie trzeba ewentualnie uzupełnić o dodatkowe kolumny
        /// przydatne podczas danego typu kontroli. Można ja zaimplementować
        /// w kazdej klasie pochodnej.
        /// </summary>
        protected virtual void RozszerzTabeleKontrolowana(DataTable tabela)
        {
        }

        /// <summary>
        /// Metoda do przetwarzania tabeli bledów, którą będzie trzeba ewentualnie uzupełnić o dodatkowe kolumny 
        /// przydatne podczas danego typu kontroli. 
        /// Nalezy unikać usuwania kolumn, gdyż normalnie tabela bledów moze posiadać kolumny całkowicie
        /// przepisane z tabeli kontrolowanej i nie mozna ich usunac.
        /// Można ja zaimplementować w kazdej klasie pochodnej.
        /// </summary>
        protected virtual void RozszerzTabeleBledow(DataTable tabela)
        {
        }

        /// <summary>
        /// Metoda do metody wykonującej <see cref="DataSetControlProcessorBase.PerformControl"/>
        /// </summary>
        /// <param name="tabelaKontrolowana"></param>
        /// <param name="wynikKontroli"></param>
        protected abstract void WykonajKontrole(DataTable tabelaKontrolowana, ControlResult wynikKontroli);

        /// <summary>
        /// Metoda przepisujajaca kolumny do tabeli bledów. Metoda ukrywa nazwe kolumn razem z prefiksem nazwy tabeli do ktorej pochodzi kolumna
        /// </summary>
        /// <param name="tableName">Nazwa tabeli z kolumnami</param>
        /// <param name="columns">Kolumny do przepisania</param>
        protected void DolaczDoTabeliBledow(string tableName, DataColumnCollection columns)
        {
            // Copied columns are named "table.column", for example "T.id", so they do not collide
            // with the controlled table's own columns. A repeated name makes Columns.Add throw.
            foreach (DataColumn kolumna in columns)
            {
                string nazwa = FormatujNazweKolumny(tableName,kolumna.ColumnName);
                TabelaBledow.Columns.Add(nazwa, kolumna.DataType);
            }
        }

        /// <summary>
        /// Metoda formatujaca nazwy kolumn, tak aby prefixowac je nazwy tabeli
        /// </summary>
        /// <param name="nazwaTabeli"></param>
        /// <param name="nazwaKolumny"></param>
        /// <returns></returns>
        protected string FormatujNazweKolumny(string nazwaTabeli, string nazwaKolumny)
        {
            return String.Format("{0}.{1}", nazwaTabeli, nazwaKolumny);
        }

        /// <summary>
        /// Metoda dodajaca wiersz bledu, tak aby został skopiowany z wierszDanych.
        /// Wszystkie kolumny powinny byc unikalne
        /// </summary>
        /// <param name="wierszDanych">Wiersz wzorcowy</param>
        protected DataRow DodajWierszBledu(DataRow wierszDanych)
        {
            // Values are copied by the column names of the source row's table. Every source column
            // must therefore exist in the error table with a compatible type; the error table is a
            // clone of the controlled table, which keeps this true for its rows.
            DataRow wierszBledu = TabelaBledow.NewRow();
            foreach (DataColumn kolumna in wierszDanych.Table.Columns)
            {
                wierszBledu[kolumna.ColumnName] = wierszDanych[kolumna.ColumnName];
            }
            // The row is added before the caller fills any extra columns; it is returned so the
            // caller can do so.
            TabelaBledow.Rows.Add(wierszBledu);
            return wierszBledu;
        }

        /// <summary>
        /// Metoda przepisuje dane wiersza zrodlowego do wiersza docelowego
        /// Oba wiersze w swoich tabelach posiadają identyczny zestaw kolumn
        /// </summary>
        /// <param name="wierszZrodlowy"></param>
        /// <param name="wierszDocelowy"></param>
        protected void PrzepiszDaneWiersza(DataRow wierszZrodlowy, DataRow wierszDocelowy)
        {
            // Every column of the source table must also exist in the target row's table, or the
            // indexer throws.
            foreach (DataColumn kolumna in wierszZrodlowy.Table.Columns)
            {
                wierszDocelowy[kolumna.ColumnName] = wierszZrodlowy[kolumna.ColumnName];
            }
        }

        /// <summary>
        /// Metoda ustalajaca nazwę tabeli standardowo tabela jest ustalana na podstawie konfiguracji
        /// Metoda moze byc nadpisana, gdy nazwa tabeli jest ustalana nie na podstawie konfiguracji(dynamiczna)
        /// W takim wypadku, nalezy ponadto przeciazyc <b>DajTabele(string.</b>
        /// </summary>
        /// <returns></returns>
        protected virtual string DajNazweTabeli()
        {
            return NazwaTabeli;
        }

        /// <summary>
        /// Metoda pobierająca tabele, która jest kontrolowana.
        /// Jest wykorzystana standardowo przy starcie kontroli
        /// </summary>
        /// <returns></returns>
        protected virtual DataTable DajTabeleKontrolowana()
        {
            // Uses the configured NazwaTabeli, not DajNazweTabeli. A subclass that overrides the
            // name must override this method as well.
            return DostawcaTabel.DajTabele(NazwaTabeli, Filtr);
        }
        
        /// <summary>
        /// Metoda pobierajaca tabele z zestawu danych na podstawie jej nazwy.
        /// Metoda umozliwia zwrocic tabele o innej nazwie niz domyslna nazwa tabeli.
        /// Najczesciej wykorzystywana do pobierania tabeli pośredniczacej(przechodniej).
        /// </summary>
        protected virtual DataTable DajTabele(string nazwaTabeli)
        {
            // Reads the table straight from the DataSet, without the lifecycle filter or the row
            // filter.
            return DataSet.Tables[nazwaTabeli];
        }

        protected void UstawWynikKontroliPrzyBrakuTabeli(string nazwaTabeli, ControlResult wynikKontroli)
        {
            NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, nazwaTabeli, wynikKontroli);
        }

        /// <summary>
        /// Collects report rows from every result element of type TWynik. The list is empty when
        /// there are none.
        /// </summary>
        protected List<WierszRaportuTabelarycznego> OdczytajSzczegolyRaportu<TWynik>(ControlResult wynikKontroli) where TWynik : ControlDataElement
        {
            var szczegoly = new List<WierszRaportuTabelarycznego>();

            foreach (var wynik in wynikKontroli.ControlDataElements.OfType<TWynik>())
            {
                foreach (var szczegolyRaportu in wynik.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    szczegoly.AddRange(szczegolyRaportu.Wiersze);
                }
            }

            return szczegoly;
        }

        #endregion

        #region właściwości

        /// <summary>
        /// Tabela błędów utworzona na podstawie tabeli kontrolowanej.
        /// </summary>
        protected DataTable TabelaBledow { get; private set; }

        /// <summary>
        /// Właściwość określająca nazwę tabeli, która będzie kontrolowana.
        /// </summary>
        public string NazwaTabeli
        {
            get { return this._nazwaTabeli; }
            set
            {
                // An empty name is rejected as well as null; both throw ArgumentNullException.
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaTabeli = value;
            }
        }
        
        /// <summary>
        /// Właściwość określająca filtr wierszy tabeli kontrolowanej
        /// </summary>
        public string Filtr
        {
            get { return this._filtr; }
            set { this._filtr = value; }
        }

        /// <summary>
        /// Właściwość określająca, która kolumna bedzie zawierała opis błędu dla bieżacego wiersza w tabeli błędów.
        /// </summary>
        public string NazwaOpisuBledu
        {
            // Never returns null: the standard column name stands in when nothing is configured.
            get { return this._nazwaOpisuBledu ?? StandardowaKolumnaOpisuBledu; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaOpisuBledu = value;
            }
        }
        public string NazwyAtrybutowDoRaportuCsv
        {
            get { return _nazwyAtrybutowDoRaportuCsv; }
            set { _nazwyAtrybutowDoRaportuCsv = value; }
        }

        /// <summary>
        /// Assigned only in the constructors; both paths set it, defaulting to Aktualne.
        /// </summary>
        public FiltrNaPodstawieCykluZycia FiltrNaPodstawieCykluZycia { get; }
        #endregion

        #region konstruktory
        /// <summary>
        /// Incjuje obiekt kontroli prostej o wskazaniu nazwy tabeli i nazwy kolumny
        /// </summary>
        /// <param name="id">identyfikator kontroli</param>
        /// <param name="nazwaTabeli">Nazwa tabeli, która będzie kontrolowana</param>
        protected BazowaKontrolaProsta(string id, string nazwaTabeli)
            : base(id)
        {           
            // Empty table names throw here, just as in the property setter.
            if (string.IsNullOrEmpty(nazwaTabeli)) 
                throw new ArgumentNullException("nazwaTabeli");
            _nazwaTabeli = nazwaTabeli;
            FiltrNaPodstawieCykluZycia = FiltrNaPodstawieCykluZycia.Aktualne;
        }

        /// <summary>
        /// Metoda tworząca kontrolę na podstawie przekazanego w parametrze xmla z definicją.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Definicja xmlowa procesora kontroli</param>
        protected BazowaKontrolaProsta(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
            if (string.IsNullOrEmpty(_strFiltrNaPodstawieCykluZycia))
            {
                FiltrNaPodstawieCykluZycia = FiltrNaPodstawieCykluZycia.Aktualne;
            }
            else
            {
                // The third argument makes the match case-insensitive.
                FiltrNaPodstawieCykluZycia = (FiltrNaPodstawieCykluZycia) Enum.Parse(typeof(FiltrNaPodstawieCykluZycia), _strFiltrNaPodstawieCykluZycia, true);
            }
        }

        #endregion

        #region metody

        /// <summary>
        /// Wykonuje kontrole na podstawie danych z DataSet'u przekazanego w dataLotElement o ile wymagane tabele istnieja.
        /// W przypadku, gdy tabele wymagane do dokonania kontroli nie istnieja DataSet'cie tworzony jest wynik kontroli oznaczający, że
        /// nie mozna wykonac kontroli dla wskazanego zestawu danych.
        /// <seealso cref="WykonajKontrole"/>
        /// </summary>
        /// <param name="dataLotElement">Pakiet danych</param>
        /// <param name="controlResult">Wynik kontroli</param>
        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            
            // Order matters here. Attributes are processed first, then the provider is built over
            // the current DataSet, and the controlled table is extended before it is cloned, so
            // the error table inherits the added columns.
            PrzetworzAtrybuty();

            DostawcaTabel = new DostawcaTabel(DataSet, FiltrNaPodstawieCykluZycia);

            //sprawdz czy tabela istnieje	
            var tabelaKontrolowana = DajTabeleKontrolowana();
            if (tabelaKontrolowana == null)
            {
                // The missing-table result names NazwaTabeli even if DajNazweTabeli is overridden.
                UstawWynikKontroliPrzyBrakuTabeli(NazwaTabeli, controlResult);
                return;
            }

            RozszerzTabeleKontrolowana(tabelaKontrolowana);

            // utwórz tabelę uszkodzonych danych
            TabelaBledow = tabelaKontrolowana.Clone();
            // Runs after the clone, so columns added here exist only in the error table.
            RozszerzTabeleBledow(TabelaBledow);

            WykonajKontrole(tabelaKontrolowana, controlResult);
        }

        /// <summary>
        /// Zwraca tablice wierszy z informacją o obiekcie/obiektach, którego dotyczy problem wykryty przez kontrolę.
        /// Wiersze posiadają identyfikator i skrócona liste zawierającą prawdopodobne przyczyny wykrycia problemu.
        /// </summary>
        /// <param name="wynikKontroli">Wynik kontroli</param>
        /// <returns>Szczegóły obiektów z niepoprawnymi danymi</returns>
        public abstract List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli);

        /// <summary>
        /// Metoda interpretująca wykonaną kontrole.
        /// </summary>
        /// <param name="controlResult">Wynik kontroli, który ma zostac zinterpretowany.</param>
        public abstract void SetInterpretation(ControlResult controlResult);

        #endregion

        public override string SourceTableName
        {
            get { return NazwaTabeli; }
        }
    }
}
