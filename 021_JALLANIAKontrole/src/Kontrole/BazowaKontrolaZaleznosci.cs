using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Klasa bazowa dla kontroli specyficznej dla zestawu masowych danych. 
    /// Kontrole tego typu umozliwia sprawdzic warunki w zwiazku z zaleznosci relacji bazy danych,
    /// tj. relacji rodzic-dziecko. Kontrola umozliwia sprawdzenie, czy każdy wiersz rodzica posiada
    /// odpowiedni dopasowany zestaw wierszy dzieci. W ramach tej kontroli zaimplementowano narzedzia filtrowania,
    /// tak aby uogólniony algorytm kontroli na podstawie relacji nadpisac o okreslony sposob weryfikacji wierszy dziecka. 
    /// Przykładami filtrów jest wymaganie aby rodzic posiadał dzieci posiadajace wskazana wartość pewnego atrybutu
    /// lub wartosci z przedzialu lub wymaganie by rodzic posiadał określona ilosc dzieci.
    /// Wykorzystuje język X-Platform <see cref="FilterExpressionLanguageParser"/> do określania
    /// warunków granicznych na wartości atrybutów referencyjnych i atrybutów rekordu dziecka.
    /// Kolejną cechą kontroli jest możliwość skonstruowania takiej relacji poprzez tabele posredniczaca
    /// mozna dzięki temu mozna sprawdzic nawet dwa różne rozne drzewa relacji np. TNE i TNT
    /// </summary>
    public abstract class BazowaKontrolaZaleznosci : BazowaKontrolaProsta
    {
        #region pola

        /// <summary>
        /// Child elements of the definition whose schema type has this name become filters.
        /// </summary>
        private const string FilterSchemaTypeName = "Filtr";

        [DefinitionXmlAttributeName("tabelaPowiazana", Required = true)]
        private string _nazwaTabeliPowiazanej;

        [DefinitionXmlAttributeName("kluczObcy", Required = true)]
        private string _nazwaAtrybutuZKluczemObcym;

        /// <summary>
        /// Defaults to "idObiektu". Several key attributes are separated by commas.
        /// </summary>
        [DefinitionXmlAttributeName("kluczTabeliPowiazanej", Required = false)]
        [DefaultValue("idObiektu")]
        private string _nazwaAtrybutuZKluczemTabeliPowiazanej = "idObiektu";

        [DefinitionXmlAttributeName("elementBadany", Required = true)]
        private string _nazwaElementuBadanego;

        [DefinitionXmlAttributeName("elementPodrzedny", Required = true)]
        private string _nazwaElementuPodrzednego;

        [DefinitionXmlAttributeName("elementWynikowy", Required = true)]
        private string _nazwaElementuWynikowego;

        /// <summary>
        /// Optional. When set, the parent–child relation is resolved through this linking table.
        /// </summary>
        [DefinitionXmlAttributeName("tabelaPosredniczaca", Required = false)]
        private string _nazwaTabeliPosredniczacej;

        #endregion

        #region właściwości

        /// <summary>
        /// Właściwość określająca, ktory element bedzie umieszczony w wyniku kontroli, jako element badany.
        /// </summary>
        public string NazwaElementuBadanego
        {
            get { return this._nazwaElementuBadanego; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaElementuBadanego = value;
            }
        }

        /// <summary>
        /// Właściwość określająca, ktory element (ew. elementy) bedzie umieszczony w wyniku kontroli, jako element podrzędny.
        /// </summary>
        public string NazwaElementuPodrzednego
        {
            get { return this._nazwaElementuPodrzednego; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaElementuPodrzednego = value;
            }
        }

        /// <summary>
        /// Właściwość określająca, ktory element będzie zawierał treść
        /// niepoprawnej pozycji kontroli. Element budowany jest z informacji tabeli podrzędnej.
        /// </summary>
        public string NazwaElementuWynikowego
        {
            get { return this._nazwaElementuWynikowego; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaElementuWynikowego = value;
            }
        }

        /// <summary>
        /// Właściwość określająca nazwę tabeli powiązanej (czyli tabeli dziecka).
        /// </summary>
        public string NazwaTabeliPowiazanej
        {
            get { return this._nazwaTabeliPowiazanej; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaTabeliPowiazanej = value;
            }
        }

        /// <summary>
        /// Właściwość określająca nazwę atrybutu w tabeli powiązanej (czyli w tabeli dziecka), którego wartości definiuja treść
        /// niepoprawnej pozycji kontroli. Jeśli jest wiele takich atrybutów można rodzielic je przecinkami 
        /// w ramach wlaściwosci NazwaAtrybutuZKluczemObcym.
        /// </summary>
        public string NazwaAtrybutuZKluczemObcym
        {
            get { return this._nazwaAtrybutuZKluczemObcym; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaAtrybutuZKluczemObcym = value;
            }
        }

        /// <summary>
        ///Właściwość określająca nazwę atrybutu w tabeli powiązanej (czyli w tabeli dziecka), który stanowi klucz
        ///główny w tej tabeli. Domyślnie przyjmuje się, że jest to 'idObiektu'. Jednak
        ///mozna ją nadpisac for kazdego przypadku osobnym atrybutem w definicji kontroli.
        ///Jeśli jest wiele atrybutow należy je rozdzilic przecinkami w ramach tego samego atrybutu.
        /// </summary>
        public string NazwaAtrybutuZKluczemTabeliPowiazanej
        {
            get { return this._nazwaAtrybutuZKluczemTabeliPowiazanej; }
            set
            {
                if (string.IsNullOrEmpty(value)) throw new ArgumentNullException("value");
                this._nazwaAtrybutuZKluczemTabeliPowiazanej = value;
            }
        }

		public string NazwaTabeliPosredniczacej
        {
            get { return this._nazwaTabeliPosredniczacej; }
            set { this._nazwaTabeliPosredniczacej = value; }
        }

		public bool CzyJestTabelaPosredniczaca { get { return !String.IsNullOrEmpty(NazwaTabeliPosredniczacej); }}

        /// <summary>
        /// Dotąd ten element był obsługiwany przez procesor XMLowy i miał wspolną przestrzeń nazw dla całego xmla definicji. 
        /// Teraz ponieważ procesowanie kontroli odbywa się z pomiejcniem procesowania xmlowego. Podelement traktowany jest
        /// na wzór common basów czyli nie występuje przypisanie wspólnej przestrzeni nazw.
        /// </summary>
        public List<AttributeRelationshipsControlFilter> Filtry { get; } = new List<AttributeRelationshipsControlFilter>();
        #endregion

        #region konstruktory

        /// <summary>
        /// Inicjuje obiekt kontroli, poprzez określenie nazwy tabeli, w którym będzie kontrolowana właściwość.
        /// </summary>
        /// <param name="nazwaAtrybutuZKluczemObcym">Nazwa atrybutu z wartościami kluczy obcych.</param>
        /// <param name="nazwaElementuBadanego">Nazwa pola, na którym będzie oparta kontrola.</param>
        /// <param name="nazwaTabeliPowiazanej">Nazwa tabeli, w której będą sprawdzone warunki na podstawie pola kluczem obcym.</param>
        protected BazowaKontrolaZaleznosci(string id, string nazwaTabeli, string nazwaAtrybutuZKluczemObcym, string nazwaElementuBadanego, string nazwaTabeliPowiazanej)
            : base(id, nazwaTabeli)
        {
            if (string.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym)) throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");
            if (string.IsNullOrEmpty(nazwaElementuBadanego)) throw new ArgumentNullException("nazwaElementuBadanego");
            if (string.IsNullOrEmpty(nazwaTabeliPowiazanej)) throw new ArgumentNullException("nazwaTabeliPowiazanej");

            _nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
            _nazwaElementuBadanego = nazwaElementuBadanego;
            _nazwaTabeliPowiazanej = nazwaTabeliPowiazanej;
        }

        /// <summary>
        /// Metoda tworząca kontrolę na podstawie przekazanego w parametrze xmla z definicją.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">definicja kontroli xmlu</param>
        protected BazowaKontrolaZaleznosci(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
            // Reads SchemaInfo, which is populated only for a schema-validated definition. Child
            // elements of any other schema type are ignored.
            foreach (XmlElement wezel in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                switch (wezel.SchemaInfo.SchemaType.Name)
                {
                    case FilterSchemaTypeName:
                        var f = new AttributeRelationshipsControlFilter(wezel);
                        Filtry.Add(f);
                        break;

                }
            }
        }
        #endregion

        #region metody

        protected class KontekstWykonania
        {
            public DostawcaWierszyTabeliPowiazanej DostawcaWierszy { get; set; }
            public DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej DostawcaSzczegolowRaportu { get; set; }
            public ControlResult WynikKontroli { get; set; }
        }

        /// <summary>
        /// Dodaje do tabeli kontrolowanej kolumnę na element wynikowy.
        /// </summary>
        protected override void RozszerzTabeleKontrolowana(DataTable tabela)
        {
            // The column is added to the controlled table before it is cloned, so the error table
            // has it too. Columns.Add throws if the name already exists.
            tabela.Columns.Add(NazwaElementuWynikowego, typeof(string));
        }

        void WykonajKontroleWiersza(DataRow wierszNadrzedny, KontekstWykonania kontekstWykonania)
        {
            // Builds a table of the child rows matching this parent row.
            var dostawcaWierszy = kontekstWykonania.DostawcaWierszy.DajTabele(wierszNadrzedny);

            var wierszeTestowane = new List<DataRow>();

            // Only the first filter is used. Its contents are a DataTable.Select expression.
            if (Filtry.Count == 0)
            {
                wierszeTestowane.AddRange(dostawcaWierszy.Select());
            }
            else
            {
                var filtr = Filtry.First();
                var wyraz = filtr.Contents;
                wierszeTestowane.AddRange(dostawcaWierszy.Select(wyraz));
            }

            // sprawdz czy wiersze spelniaja warunek
            if (CzyWierszeSpelniajaWarunek(wierszeTestowane, dostawcaWierszy.Rows.Count)
                && !CzyWierszJestPrawidlowy(wierszNadrzedny))
            { // jesli nie, generuj blad
                // An error is recorded when the children satisfy the condition and the parent row
                // is not valid. All children are listed, not only the filtered ones.
                ZapiszBlad(wierszNadrzedny, dostawcaWierszy.Select());
            }
        }

        private void ZapiszBlad(DataRow wierszKontrolowany, IEnumerable<DataRow> wierszePodrzedne)
        {
            // The set removes duplicate values. DBNull becomes null, which String.Join renders as
            // an empty item.
            var elementyPodrzedne = new HashSet<string>();
            string wartoscElementu;
            if (wierszePodrzedne != null && wierszePodrzedne.Any())
            {
                foreach (var dataRow in wierszePodrzedne)
                {
                    var wartosc = dataRow[NazwaElementuPodrzednego];
                    var wartoscNietypowana = wartosc is DBNull ? null : wartosc.ToString();
                    if (!elementyPodrzedne.Contains(wartoscNietypowana))
                    {

                        elementyPodrzedne.Add(wartoscNietypowana);
                    }
                }
                // For example, children with values A, A and B give "A, B".
                wartoscElementu = String.Join(", ", elementyPodrzedne);
            }
            else
            {
                // A parent with no child rows is described as "(brak)".
                wartoscElementu = "(brak)";
            }

            var blad = DodajWierszBledu(wierszKontrolowany);
            blad[NazwaElementuWynikowego] = wartoscElementu;
        }

        private void ZapiszWynik(ControlResult wynikKontroli)
        {
            // With no errors no element is added, so SetInterpretation treats the control as not
            // applicable.
            if (TabelaBledow.Rows.Count == 0)
                return;

            var daneKontroli = new WynikKontroliZaleznosci();
            var tabela = CreateTableControlDataElement(TabelaBledow.Rows.Cast<DataRow>(), TabelaBledow);
            if (tabela != null)
                daneKontroli.ControlDataElements.Add(tabela);
            var dostawcaSzczegolowRaportu = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(DajNazweTabeli(), null, NazwyAtrybutowDoRaportuCsv);
            var szczegolyRaportu = new SzczegolyRaportuTabelarycznego();
            var wiersze = TabelaBledow.Rows.Cast<DataRow>().Select(row => dostawcaSzczegolowRaportu.UtworzWiersz(row));
            szczegolyRaportu.Wiersze.AddRange(wiersze);
            daneKontroli.ControlDataElements.Add(szczegolyRaportu);
            wynikKontroli.ControlDataElements.Add(daneKontroli);
        }

        protected virtual string DajNazweTabeliPowiazanej()
        {
            return NazwaTabeliPowiazanej;
        }

        /// <summary>
        /// Metoda pobierajaca tabele powiazana z zestawu danych na podstawie jej nazwy.
        /// </summary>
        protected virtual DataTable DajTabelePowiazana()
        {
            // Uses the property directly, not DajNazweTabeliPowiazanej.
            return DataSet.Tables[NazwaTabeliPowiazanej];
        }

        protected virtual string DajNazweTabeliPosredniczacej()
        {
            return NazwaTabeliPosredniczacej;
        }

        /// <summary>
        /// Metoda pobierajaca tabele z zestawu danych na podstawie jej nazwy.
        /// Metoda umozliwia zwrocic tabele o innej nazwie niz domyslna nazwa tabeli.
        /// Najczesciej wykorzystywana do pobierania tabeli pośredniczacej(przechodniej).
        /// </summary>
        /// <returns></returns>
        protected virtual DataTable DajTabelePosredniczaca()
        {
            if (String.IsNullOrEmpty(NazwaTabeliPosredniczacej))
                return null;

            return DataSet.Tables[NazwaTabeliPosredniczacej];
        }

        protected virtual IList<string> DajNazwyAtrybutowKluczaObcego()
        {
            // Split on commas without trimming, so "a, b" yields "a" and " b".
            return NazwaAtrybutuZKluczemObcym.Split(',');
        }

        protected virtual IList<string> DajNazwyAtrybutowKluczaTabeliPowiazanej()
        {
            return NazwaAtrybutuZKluczemTabeliPowiazanej.Split(',');
        }

        /// <summary>
        /// Metoda do rozwiazywania zaleznosci.
        /// </summary>
        protected override void WykonajKontrole(DataTable tabelaKontrolowana, ControlResult wynikKontroli)
        {
            // A missing child table yields the "no table" result, and no rows are checked.
            var tabelaPowiazana = DajTabelePowiazana();
            if (tabelaPowiazana == null)
            {
                UstawWynikKontroliPrzyBrakuTabeli(NazwaTabeliPowiazanej, wynikKontroli);
                return;
            }
            // The child columns are appended to the error table before the linking table is
            // checked.
            DolaczDoTabeliBledow(tabelaPowiazana.TableName, tabelaPowiazana.Columns);

            DataTable tabelaPosrednicaca = null;
			// The linking table is required only when its name is configured.
			if (CzyJestTabelaPosredniczaca)
			{
                tabelaPosrednicaca = DajTabelePosredniczaca();
				if (tabelaPosrednicaca == null) {
					UstawWynikKontroliPrzyBrakuTabeli(NazwaTabeliPosredniczacej, wynikKontroli);
					return;
				}
			}

			// Key names of the related table come first, then the foreign key names. The linking
			// table is null when none is configured.
			var dostawcaWierszyTabeliPowiazanej = new DostawcaWierszyTabeliPowiazanej(
				DajNazwyAtrybutowKluczaTabeliPowiazanej(),
				DajNazwyAtrybutowKluczaObcego(),
				tabelaPowiazana,
				tabelaPosrednicaca, null);

			var dostawcaSzczegolowRaportu = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(DajNazweTabeli(), DajNazweTabeliPowiazanej(), NazwyAtrybutowDoRaportuCsv);

			var kontekstWykonania = new KontekstWykonania
			{
				DostawcaWierszy = dostawcaWierszyTabeliPowiazanej,
				DostawcaSzczegolowRaportu = dostawcaSzczegolowRaportu,
				WynikKontroli = wynikKontroli
			};

			// Each row of the controlled table is checked on its own; error rows accumulate in
			// TabelaBledow until ZapiszWynik.
			foreach (DataRow wiersz in tabelaKontrolowana.Rows)
            {
                WykonajKontroleWiersza(wiersz, kontekstWykonania);
            }

            ZapiszWynik(wynikKontroli);
        }

        /// <summary>
        /// Funkcja abstrakcyjna definiująca, jak wartości wierszy dzieci wpłyną na
        /// konkluzję kontroli. Funkcja powinna być wykorzystana (choćby warunkowo)
        /// jako jedno z przeciążeń funkcji <b>CzyWierszJestPrawidlowy</b>.
        /// Użycie funkcji w kodzie konkretnego przeciążenia powinno wykorzystywać
        /// w swoim przebiegu wartość, którą funkcja zwraca.
        /// </summary>
        /// <param name="wiersze">Wiersze podrzędne przefiltrowane do analizy.</param>
        /// <param name="wszystkie">Liczba wszystkich wierszy podrzędnych znajdujących się w tabeli powiązanej.</param>
        /// <returns>Informacja, czy wiersze dziecka spełniają warunek kontroli.</returns>
        /// <seealso cref="CzyWierszJestPrawidlowy(DataRow)"/>
        protected abstract bool CzyWierszeSpelniajaWarunek(IEnumerable<DataRow> wiersze, int wszystkie);

        protected abstract bool CzyWierszJestPrawidlowy(DataRow wierszNadrzedny);

        public override List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            return OdczytajSzczegolyRaportu<WynikKontroliZaleznosci>(wynikKontroli);
        }

        #endregion

        public override void SetInterpretation(ControlResult controlResult)
        {
            bool nonApplicable = controlResult.ControlDataElements.Count == 0;

            var interpretation = ControlResultInterpretation.GetInterpretation(controlResult, nonApplicable);

            if (controlResult.Result == EControlResult.Performed && !nonApplicable)
            { // jesli wynik kontroli zwrócił niepowodzenie
                // ustaw blad
                string blad = string.IsNullOrEmpty(ErrorPhrase) ? Resources.KontrolaZaleznosci_Format : ErrorPhrase;
                // The format receives only the table name, as {0}.
                var fraza = new ControlResultInterpretationPhrase(string.Format(blad, DajNazweTabeli())); 

                // dodajemy przykladowe dane, które zwróciły błąd kontroli
                var element = controlResult.ControlDataElements[0].ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                // The sample table is taken from the first result element only.
                if (element != null)
                    fraza.RelatedControlDataElement = CopyLimitedTable(element);
                interpretation.Phrases.Add(fraza);
            }

            controlResult.Interpretation = interpretation;
        }
    }
}
