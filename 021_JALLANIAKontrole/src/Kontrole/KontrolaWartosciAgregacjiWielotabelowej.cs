/*
 * Checks, for each row of the controlled table, a value aggregated over rows of one or more linked
 * tables that are not directly related to it. Each `Powiazanie` is read from a child XML element.
 * Before any row is checked, each link is turned into a `ZbiorPodrzedny` that bundles a row
 * provider with that link's expressions. Each controlled row then gets one `WynikAgregacji` filled
 * from all links together. That result is checked first for special values and then against the
 * expected value. Error rows go into `TabelaBledow`, which `ZapiszWynik` packs into the
 * `ControlResult` that `SetInterpretation` and `DajSzczegoly` later read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using JALLANIA.Kontrole.Wspolne;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Procesor kontroli wykonujący kontrolę wartości zagregowanej dla tabel, które nie są bezpośrednio ze sobą powiązane.
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaWartosciAgregacjiWielotabelowej")]
    public sealed class KontrolaWartosciAgregacjiWielotabelowej : BazowaKontrolaAgregacji
    {
        /// <summary>
        /// Built once per link in `WykonajKontrole` and reused for every controlled row, so the
        /// linked tables are resolved and prepared only once per run.
        /// </summary>
        private class ZbiorPodrzedny
        {
            public string Name;
            public IDostawcaPowiazanychWierszy DostawcaWierszy;
            public string WyrazenieWartosciSpecjalnejWA;
            public string WyrazenieWartosciAgregowanej;
        }

        /// <summary>
        /// Accumulator for one controlled row; a fresh instance is created per row, so counts and
        /// sums never carry over between rows.
        /// </summary>
        private class WynikAgregacji
        {
            public Int32 LiczbaObiektow;
            public Int32 LiczbaSpecjalnych;
            public Double SumaWartosci;
        }

        /// <summary>
        /// Adds the optional `wartoscSpecjalnaWA` attribute: the name of a column in the linked
        /// table whose non-DBNull value marks that linked row as special.
        /// </summary>
        public class Powiazanie : PowiazanieTabeliAgregowanej
        {
            [DefinitionXmlAttributeName("wartoscSpecjalnaWA")]
            private String _wyrazenieWartosciSpecjalnejWA;
            public String WyrazenieWartosciSpecjalnejWA
            {
                get { return this._wyrazenieWartosciSpecjalnejWA; }
                set { this._wyrazenieWartosciSpecjalnejWA = value; }
            }

            public Powiazanie(string nazwaTabeli, string nazwaAtrybutuZKluczemObcym, string wyrazenieWartosciAgregowanej)
                : base(nazwaTabeli, nazwaAtrybutuZKluczemObcym, wyrazenieWartosciAgregowanej)
            { }

            public Powiazanie(System.Xml.XmlElement configurationElement)
                : base(configurationElement)
            { }
        }

        /// <summary>
        /// Name of a column in the controlled table; when set and the row's value there is not
        /// DBNull, the row is left out of the check.
        /// </summary>
        [DefinitionXmlAttributeName("wartoscSpecjalnaWO")]
        private String _wyrazenieWartosciSpecjalnejWO;
        public String WyrazenieWartosciSpecjalnejWO
        {
            get { return this._wyrazenieWartosciSpecjalnejWO; }
            set { this._wyrazenieWartosciSpecjalnejWO = value; }
        }

        public List<Powiazanie> Powiazania { get; private set; }

        public KontrolaWartosciAgregacjiWielotabelowej(string id, string nazwaTabeli, string wyrazenieWartosciOczekiwanej, string nazwaWartosciAgregowanej, string strTypAgregacji)
            : base(id, nazwaTabeli, wyrazenieWartosciOczekiwanej, nazwaWartosciAgregowanej, strTypAgregacji)
        {
            this.Powiazania = new List<Powiazanie>();
        }

        /// <summary>
        /// Every child element of the definition is read as a link; `OfType&lt;XmlElement&gt;`
        /// skips text and comment nodes, so only element children become `Powiazanie` entries.
        /// </summary>
        public KontrolaWartosciAgregacjiWielotabelowej(System.Xml.XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
            this.Powiazania = new List<Powiazanie>();
            foreach (var tabelaPowiazanaElement in controlProcessorDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                var powiazanie = new Powiazanie(tabelaPowiazanaElement);
                this.Powiazania.Add(powiazanie);
            }
        }

        /// <summary>
        /// Tworzy odpowiedni zestaw kolumn w docelowej tabeli kontrolowanej.
        /// </summary>
        protected override void RozszerzTabeleKontrolowana(DataTable tabela)
        {
            // The expected value is a computed `DataColumn` driven by the
            // `WyrazenieWartosciOczekiwanej` expression, so it is evaluated per row by `DataTable`
            // and read later in `SprawdzWartoscAgregacji`.
            tabela.Columns.Add(NazwaKolumnyZWartosciaOczekiwana, TypWartosci, WyrazenieWartosciOczekiwanej);
        }

        protected override void WykonajKontrole(DataTable tabelaKontrolowana, ControlResult wynikKontroli)
        {
            var zbioryPodrzedne = new List<ZbiorPodrzedny>();
            //znajdowanie tabel z danymi podrzędnymi i tworzenie dla nich dostawców wierszy
            foreach (Powiazanie powiazanie in this.Powiazania)
            {
                //znajdujemy tabelę z powiązanymi wierszami
                DataTable tabelaPowiazana = DajTabele(powiazanie.NazwaTabeli);

                //jeżeli nie znajdziemy tego z czym mamy się porównywać, to nie mamy co kontrolować
                if (tabelaPowiazana == null)
                {
                    // A single missing linked table ends the whole control here, before any row is
                    // checked and without calling `ZapiszWynik`.
                    this.UstawWynikKontroliPrzyBrakuTabeli(powiazanie.NazwaTabeli, wynikKontroli);
                    return;
                }

                //rozszerzamy tabelę podrzędną o kolumnę wyliczoną z wyrażenia tego danych wiszu podrzędnego używanego do obliczenia wartości agregowanej.
                if (!string.IsNullOrEmpty(powiazanie.WyrazenieWartosciAgregowanej) && this.TypAgregacji==TypAgregacji.Suma)
                {
                    // The column is added to a copy, so the shared table stays as it was for the next
                    // link or run.
                    tabelaPowiazana = tabelaPowiazana.Copy();
                    // The summed column gets the same fixed name in every linked table, so
                    // `DodajWierszDoWynikuAgregacji` can read it without knowing which link a row
                    // came from.
                    tabelaPowiazana.Columns.Add(NazwaKolumnyZWartosciaAgregowana, TypWartosci, powiazanie.WyrazenieWartosciAgregowanej);   
                }

                //pobranie tabeli pośredniczącej 
                DataTable tabelaPosrednia = this.DajTabele(powiazanie.NazwaTabeliPosredniczacej);

                //tworzymy dostawcę wierszy podrzędnych
                var dostawcaWierszy = new DostawcaWierszyTabeliPowiazanej(this.DajNazwyAtrybutowZKluczemGlownym(), powiazanie.DajNazwyAtrybutowKluczaObcego(), tabelaPowiazana, tabelaPosrednia, powiazanie.DajNazwyAtrybutowKluczaObcego2());
                // The provider matches the controlled table's main-key attributes against the
                // link's foreign-key attributes, optionally through the intermediate table and the
                // second foreign-key set.
                zbioryPodrzedne.Add(
                    new ZbiorPodrzedny
                    {
                        Name = powiazanie.NazwaTabeli,
                        DostawcaWierszy = dostawcaWierszy,
                        WyrazenieWartosciAgregowanej = powiazanie.WyrazenieWartosciAgregowanej,
                        WyrazenieWartosciSpecjalnejWA = powiazanie.WyrazenieWartosciSpecjalnejWA,
                    });
            }

            //przechodzenie po wszystkich wierszach kontrolowanych
            foreach (DataRow wierszKontrolowany in tabelaKontrolowana.Rows)
            {
                //jeżeli występuje wartość specjalna we wierszu głównym, to wiersz nie bierze udziału w kontroli.
                if (IstniejeWartoscSpecjalnaWO(wierszKontrolowany)) continue;

                //wykonanie agregacji tego wiersza i podrzędnych jemu zbiorów powiązanych wierszy
                WykonajKontroleAgregacjiWiersza(wierszKontrolowany, zbioryPodrzedne);
            }

            //wypelnianie tabeli powstalych błędów
            this.ZapiszWynik(wynikKontroli);
        }

        /// <summary>
        /// A non-empty `WyrazenieWartosciSpecjalnejWO` is used as a column name, not an expression,
        /// so that column must exist in the controlled table.
        /// </summary>
        private Boolean IstniejeWartoscSpecjalnaWO(DataRow wiersz)
        {
            if (String.IsNullOrEmpty(this.WyrazenieWartosciSpecjalnejWO)) return false;

            return !(wiersz[this.WyrazenieWartosciSpecjalnejWO] is DBNull);
        }

        /// <summary>
        /// Agregacja tego wiersza i wszystkich powiązanych z niego wierszy w docelowej tabeli
        /// wynikowej kontroli. 
        /// </summary>
        /// <param name="wierszNadrzedny"></param>
        private void WykonajKontroleAgregacjiWiersza(DataRow wierszNadrzedny, IEnumerable<ZbiorPodrzedny> zbioryPodrzedne)
        {
            var wynikAgregacji = new WynikAgregacji();
            // All links feed one accumulator, so the counts add up: two links giving 2 and 3 rows
            // yield `LiczbaObiektow` 5.
            foreach (var zbior in zbioryPodrzedne)
            {
                // przechodzenie po wszystkich wierszach w tabeli podrzednej powiązanych z obecnie rozpatrywanym wierszem nadrzędnym
                //przez prosty mechanizm odnajdowania powiązanych wierszy.
                foreach (DataRow wierszPovizany in zbior.DostawcaWierszy.DajWiersze(wierszNadrzedny))
                {
                    this.DodajWierszDoWynikuAgregacji(wierszPovizany, zbior.WyrazenieWartosciAgregowanej, zbior.WyrazenieWartosciSpecjalnejWA, wynikAgregacji);
                }
            }

            SprawdzWynikAgregacji(wierszNadrzedny, wynikAgregacji);
        }

        private void DodajWierszDoWynikuAgregacji(DataRow wiersz, String wyrazenieAgregowane, String wyrazenieSpecjalne, WynikAgregacji wynik)
        {
            // Every linked row is counted, including special ones and rows whose summed value is
            // DBNull.
            wynik.LiczbaObiektow++;
            if (!string.IsNullOrEmpty(wyrazenieSpecjalne) && !(wiersz[wyrazenieSpecjalne] is DBNull))
                wynik.LiczbaSpecjalnych++;

            if (this.TypAgregacji == TypAgregacji.Suma)
            {
                var wartoscAgregowana = wiersz[NazwaKolumnyZWartosciaAgregowana];
                // A DBNull value adds 0 to the sum, but the row still counts as an object.
                wynik.SumaWartosci += wartoscAgregowana is DBNull ? 0 : Convert.ToDouble(wartoscAgregowana);
            }
        }

        private void SprawdzWynikAgregacji(DataRow wiersz, WynikAgregacji wynik)
        {
            // A null result means the special-value rules found nothing to report, and only then
            // is the value compared. A non-null result is either an error or the `Poprawne`
            // marker, and both skip the comparison.
            var blad = SprawdzWartosciSpecjalne(wynik);
            if (blad == null)
            {
                blad = SprawdzWartoscAgregacji(wiersz, wynik);
            }
            // `Poprawne` is compared by reference. It means all linked rows are special, so the
            // row passes without a value check.
            if (blad != null && blad != DaneBledu.Poprawne)
            {
                ZapiszBlad(wiersz, blad.Opis, blad.Wartosc);
            }
        }

        /// <summary>
        /// Outcomes by counts: 0 objects gives an error. 1 object that is special gives an error.
        /// For 3 objects, 0 special returns null and the value check follows; 3 special returns
        /// `Poprawne`; 1 special gives an error because the use is mixed.
        /// </summary>
        private DaneBledu SprawdzWartosciSpecjalne(WynikAgregacji wynik)
        {
            DaneBledu blad = null;
            // nie ma powiązań podrzędnych
            if (wynik.LiczbaObiektow == 0)
            {
                // With no linked rows this error is raised even for a count aggregation whose
                // expected value is 0, and the count is never compared.
                blad = DaneBledu.Utworz("Brak obiektów podrzędnych.", "brak obiektów");
            }
            else if (wynik.LiczbaObiektow == 1)
            {
                // jedyny obiekt podrzędny nie może mieć wartości specjalnej
                if (wynik.LiczbaSpecjalnych == 1)
                {
                    blad = DaneBledu.Utworz("Nieprawidłowe zastosowanie wartości specjalnej.", "wartość specjalna");
                }
            }
            else
            {
                if (wynik.LiczbaSpecjalnych > 0)
                {
                    // jeżeli jakikolwiek powiązany wiersz ma wartość specjalną, to muszą odgrywać spójną rolę, 
                    if (wynik.LiczbaObiektow != wynik.LiczbaSpecjalnych)
                    {
                        blad = DaneBledu.Utworz("Nieprawidłowe zastosowanie wartości specjalnej.", "wartość specjalna");
                    }
                    else
                    {
                        blad = DaneBledu.Poprawne;
                    }
                }
            }
            return blad;
        }

        private DaneBledu SprawdzWartoscAgregacji(DataRow wiersz, WynikAgregacji wynik)
        {
            DaneBledu blad = null;
            if (this.TypAgregacji == TypAgregacji.Suma)
            {
                // Passes while the absolute difference stays within `Tolerancja`. Example:
                // expected 10, sum 9.5, tolerance 1 gives a difference of 0.5, so no error.
                if (Math.Abs(Convert.ToDouble(wiersz[NazwaKolumnyZWartosciaOczekiwana]) - wynik.SumaWartosci) > this.Tolerancja)
                {
                    blad = DaneBledu.Utworz("Wartość zagregowana jest niezgodna z wartością oczekiwaną.", wynik.SumaWartosci);
                }
            }
            else if (this.TypAgregacji == TypAgregacji.Liczba)
            {
                // Counts are compared exactly, with no tolerance.
                if (Convert.ToInt32(wiersz[NazwaKolumnyZWartosciaOczekiwana]) != wynik.LiczbaObiektow)
                {
                    blad = DaneBledu.Utworz("Liczba obiektów jest niezgodna z oczekiwaną.", wynik.LiczbaObiektow);
                }
            }
            else
            {
                // Any other aggregation type reports an error on every controlled row that reaches
                // the value check.
                blad = DaneBledu.Utworz(String.Format("Nieobsługiwany typ agregacji: {0}", this.TypAgregacji), "błąd agregacji");
            }
            return blad;
        }

        /// <summary>
        /// The private constructor leaves `Utworz` and the shared `Poprawne` instance as the only
        /// ways to create a value, so a reference check can tell `Poprawne` apart from real errors.
        /// </summary>
        class DaneBledu
        {
            public String Opis { get; private set; }
            public Object Wartosc { get; private set; }

            private DaneBledu()
            { }

            public static DaneBledu Utworz(String opis, Object wartosc)
            {
                return new DaneBledu { Opis = opis, Wartosc = wartosc };
            }

            public static readonly DaneBledu Poprawne = new DaneBledu();
        }

        protected override void RozszerzTabeleBledow(DataTable tabela)
        {
            // Added without a type, so the column holds either the computed sum or count or a text
            // label such as the one used when no linked rows exist.
            tabela.Columns.Add(this.NazwaWartosciAgregowanej);
            tabela.Columns.Add(this.NazwaOpisuBledu, typeof(String));
        }

        private void ZapiszBlad(DataRow wierszKontrolowany, String opis, Object wartoscZagregowana = null)
        {
            DataRow wierszBledu = base.DodajWierszBledu(wierszKontrolowany);
            wierszBledu[NazwaOpisuBledu] = opis;
            // A missing value is stored as `DBNull.Value` so the cell is empty in the error table.
            wierszBledu[NazwaWartosciAgregowanej] = wartoscZagregowana ?? DBNull.Value;
        }

        private void ZapiszWynik(ControlResult wynikKontroli)
        {
            //przenoszenie elementów kontrolowanych do elementu wynikowego
            if (this.TabelaBledow.Rows.Count==0) return;

            // The packing below runs only when errors exist, so an empty `ControlDataElements`
            // list later means the control passed.
            var wynikKontroliWartosciAgregacji = new WynikKontroliWartosciAgregacjiWielotabelowej();
            // `CreateTableControlDataElement` may return null; in that case only the CSV details
            // are attached.
            var tabelaBledowElement = base.CreateTableControlDataElement(this.TabelaBledow.Rows.Cast<DataRow>(), this.TabelaBledow);
            if (tabelaBledowElement != null)
                wynikKontroliWartosciAgregacji.ControlDataElements.Add(tabelaBledowElement);

            var dostawcaSzczegolowRaportu = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(this.DajNazweTabeli(), null, this.NazwyAtrybutowDoRaportuCsv);

            //tworzenie elementu szczegoly kontroli na potrzeby eksportu do CSV.
            var szczegolyRaportu = new SzczegolyRaportuTabelarycznego();
            // Each error row is turned into one report row, using the attributes listed in
            // `NazwyAtrybutowDoRaportuCsv`.
            szczegolyRaportu.Wiersze.AddRange(this.TabelaBledow.Rows.Cast<DataRow>().Select(row => dostawcaSzczegolowRaportu.UtworzWiersz(row)));
            wynikKontroliWartosciAgregacji.ControlDataElements.Add(szczegolyRaportu);

            wynikKontroli.ControlDataElements.Add(wynikKontroliWartosciAgregacji);
        }

        /// <summary>
        /// Tworzy kontekst kontroli semantycznej, tj. sformatowany tekst opisujący przyczynę niepowodzenia kontroli.
        /// </summary>
        /// <param name="controlResult"></param>
        public override void SetInterpretation(ControlResult controlResult)
        {
            // `ZapiszWynik` adds an element only when errors exist, so an empty element list is
            // read as success.
            bool result = controlResult.ControlDataElements.Count == 0;
            ControlResultInterpretation interpretation = ControlResultInterpretation.GetInterpretation(controlResult, result);
            if (controlResult.Result == EControlResult.Performed && !result)
            {
                string phrase;
                if (string.IsNullOrEmpty(this.ErrorPhrase))
                {
                    // The resource format is used unless the definition sets its own
                    // `ErrorPhrase`. Either way, it gets the expected-value expression as `{0}`
                    // and the table name as `{1}`.
                    phrase = Properties.Resources.KontrolaWartosciAgregacjiWielotabelowej_Format;
                }
                else
                {
                    phrase = this.ErrorPhrase;
                }
                ControlResultInterpretationPhrase resultInterpretationPhrase = new ControlResultInterpretationPhrase(string.Format(phrase, this.WyrazenieWartosciOczekiwanej, this.DajNazweTabeli()));
                // The first element is the aggregate result added by `ZapiszWynik`, and its first
                // table element is the error table, so a trimmed copy of it is attached to the
                // phrase.
                var firstError = controlResult.ControlDataElements[0].ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                if (firstError != null)
                {
                    resultInterpretationPhrase.RelatedControlDataElement = this.CopyLimitedTable(firstError);
                }
                interpretation.Phrases.Add(resultInterpretationPhrase);
            }

            controlResult.Interpretation = interpretation;
        }

        /// <summary>
        /// Funkcja tworzy zestaw wierszy do raportu tabelarycznego ze szczegółów wyniku kontroli semantycznej.
        /// </summary>
        /// <param name="wynikKontroli">wynik kontroli semantycznej</param>
        /// <returns>szczegoły raportu tabelarycznego</returns>
        public override List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            // Reads back the `WynikKontroliWartosciAgregacjiWielotabelowej` element that
            // `ZapiszWynik` stored.
            return OdczytajSzczegolyRaportu<WynikKontroliWartosciAgregacjiWielotabelowej>(wynikKontroli);
        }

    }
}
