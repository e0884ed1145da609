/*
 * Checks that each current EGB_Klasouzytek row records its land-use area with as many decimal
 * places as the area of the parcel that lists it. PerformControl filters the source table to
 * current rows, and CzytajGml streams the data lot's first GML file into a dictionary keyed by
 * land-use identifier, with parcels and land uses filling the same entries. Each row with a
 * matching entry is compared, and mismatches are copied with parcel details into an error table.
 * ZapiszWyniki wraps that table in a WynikKontroliPrecyzjiZapisu element, which SetInterpretation
 * and DajSzczegoly later read back from the control result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using JALLANIA.Kontrole.Properties;

namespace JALLANIA.Kontrole.Kontrole
{
    /// <summary>
    /// Kontrola zgodności precyzji zapisu powierzchni ewidencyjnej klasoużytku
    /// z precyzją zapisu powierzchni ewidencyjnej działki
    /// </summary>
    [DefinitionXmlSchemaTypeName("KontrolaPrecyzjiZapisuPowierzchniEwidencyjnejKlasouzytku")]
    public class KontrolaPrecyzjiZapisuPowierzchniEwidencyjnejKlasouzytku
        : DataSetControlProcessorBase
        , IResultProcessor
        , IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        /// Nazwa kolumny z powierzchnią ewidencyjną działki
        /// </summary>
        private const string NazwaKolumnyZPowierzchniaDzialki = "EGB_Dzialka.powierzchniaEwidencyjna";

        /// <summary>
        /// Nazwa kolumny z lokalnym identyfikatorem działki
        /// </summary>
        private const string NazwaKolumnyZLokalnymIdDzialki = "EGB_Dzialka.lokalnyId";

        /// <summary>
        /// Nazwa kolumny z przestrzenią nazw działki
        /// </summary>
        private const string NazwaKolumnyZPrzestrzeniaNazwDzialki = "EGB_Dzialka.przestrzenNazw";

        /// <summary>
        /// Nazwa kolumny z datą wersji działki
        /// </summary>
        private const string NazwaKolumnyZDataWersjiDzialki = "EGB_Dzialka.wersjaId";

        /// <summary>
        /// Nazwa kolumny z identyfikatorem działki
        /// </summary>
        private const string NazwaKolumnyZIdDzialki = "EGB_Dzialka.idDzialki";

        /// <summary>
        /// Przestrzeń nazw modelu podstawowego
        /// </summary>
        private static readonly XNamespace Bt = XNamespace.Get("urn:gugik:specyfikacje:gmlas:modelPodstawowy:1.0");

        /// <summary>
        /// Przestrzeń nazw ewidencji gruntów i budynków
        /// </summary>
        private static readonly XNamespace Egb = XNamespace.Get("urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

        /// <summary>
        /// Przestrzeń nazw XLink
        /// </summary>
        private static readonly XNamespace Xlink = XNamespace.Get("http://www.w3.org/1999/xlink");

        /// <summary>
        /// Atrybuty do raportu CSV.
        /// </summary>
        [DefinitionXmlAttributeName("csvReportColumns")]
        private string _nazwyAtrybutowDoRaportuCsv;

        /// <summary>
        /// Konstruktor inicjujący.
        /// </summary>
        /// <param name="id">Id</param>
        public KontrolaPrecyzjiZapisuPowierzchniEwidencyjnejKlasouzytku(string id) : base(id) { }

        /// <summary>
        /// Konstruktor inicjujący.
        /// </summary>
        /// <param name="controlProcessorDefinitionElement">Element XML konfiguracji procesora kontroli.</param>
        public KontrolaPrecyzjiZapisuPowierzchniEwidencyjnejKlasouzytku(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
        }

        /// <summary>
        /// Nazwy atrybutów do raportu CSV.
        /// </summary>
        public string NazwyAtrybutowDoRaportuCsv { get { return _nazwyAtrybutowDoRaportuCsv; } set { _nazwyAtrybutowDoRaportuCsv = value; } }

        /// <summary>
        /// Both the table lookup and the CSV report details use this name, so the checked table and
        /// the reported table always match.
        /// </summary>
        public override string SourceTableName
        {
            get { return "EGB_Klasouzytek"; }
        }

        protected override string GetDefaultName()
        {
            return Resources.KontrolaPrecyzjiZapisuPowEwidKluz;
        }

        public override void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult)
        {
            // If the table is absent, the result is set by the shared missing-table helper and no
            // GML is read.
            var tabela = DataSet.Tables[SourceTableName];
            if (tabela == null)
            {
                NarzedziaKontroliSemantycznych.UstawWynikKontroliPrzyBrakuTabeli(this, SourceTableName, controlResult);
                return;
            }

            // Rows of ended versions are dropped here, just as ended objects are skipped while the
            // GML is read.
            tabela = NarzedziaDanychEgb.FiltrujNaPodstawieCykluZycia(tabela, FiltrNaPodstawieCykluZycia.Aktualne);

            var daneZGml = CzytajGml(dataLotElement);
            // The error table is built from the filtered table's schema, so ZapiszBlad can copy
            // every source column by name.
            var tabelaZBledami = UtworzTabeleZBledami(tabela);

            foreach (DataRow wiersz in tabela.Rows)
            {
                // A row is checked only when idObiektu is a string equal to a dictionary key,
                // which has the form przestrzenNazw:lokalnyId. Rows with no GML match are skipped
                // without an error.
                var idObiektu = wiersz["idObiektu"] as string;
                Dane dane;
                if (idObiektu != null && daneZGml.TryGetValue(idObiektu, out dane))
                {
                    // An error is recorded when exactly one of the two areas is missing. When both
                    // are missing, each precision is 0, so the row passes.
                    if ((dane.PowierzchniaKlasouzytku == null) != (dane.PowierzchniaDzialki == null))
                    {
                        ZapiszBlad(tabelaZBledami, wiersz, dane);
                    }
                    else if (DajPrecyzje(dane.PowierzchniaKlasouzytku) != DajPrecyzje(dane.PowierzchniaDzialki))
                    {
                        // Example: a land-use area "0.1234" has precision 4 and a parcel area
                        // "1.23" has precision 2, so the row is recorded.
                        ZapiszBlad(tabelaZBledami, wiersz, dane);
                    }
                }
            }

            ZapiszWyniki(controlResult, tabelaZBledami);
        }

        /// <summary>
        /// Odczytuje z pliku GML powierzchnie działek i klasoużytków
        /// </summary>
        /// <param name="kontekst">Element partii danych</param>
        /// <returns>Słownik danych według identyfikatora klasoużytku</returns>
        private Dictionary<string, Dane> CzytajGml(DataLotElementBase kontekst)
        {
            // Only the first multifile definition is read, with its path resolved for this data
            // lot element.
            var sciezka = kontekst.Definition.Multifiles.First().TranslatePath(kontekst);
            var slownik = new Dictionary<string, Dane>();

            using (var czytnik = XmlReader.Create(sciezka))
            {
                // The initial Read positions the reader on the first node, so the loop can test
                // NodeType before it advances.
                czytnik.Read();
                while (!czytnik.EOF)
                {
                    // Only elements in the EGB namespace are looked at; everything else is passed
                    // over node by node.
                    if (czytnik.NodeType == XmlNodeType.Element && czytnik.NamespaceURI == Egb.NamespaceName)
                    {
                        if (czytnik.LocalName == "EGB_DzialkaEwidencyjna")
                        {
                            // XNode.ReadFrom has already moved the reader past the whole element,
                            // so the loop continues without another Read, which would skip the
                            // next sibling.
                            CzytajDzialke(slownik, czytnik);
                            continue;
                        }
                        else if (czytnik.LocalName == "EGB_Klasouzytek")
                        {
                            CzytajKlasouzytek(slownik, czytnik);
                            continue;
                        }
                    }
                    // This advance is reached only for nodes that were not consumed as a parcel or
                    // land use.
                    czytnik.Read();
                }
            }

            return slownik;
        }

        /// <summary>
        /// A parcel may come before or after its land uses in the file, so the entry is created by
        /// whichever is read first and completed by the other.
        /// </summary>
        private static void CzytajDzialke(Dictionary<string, Dane> slownik, XmlReader czytnik)
        {
            var dzialka = (XElement)XNode.ReadFrom(czytnik);
            if (!CzyAktualny(dzialka))
                return;

            // Each klasouzytekWGranicachDzialki reference gives its xlink:href. Links without href
            // become null and are skipped below.
            var odnosniki = dzialka.Elements(Egb + "klasouzytekWGranicachDzialki")
                .Select(b => (string)b.Attribute(Xlink + "href"));

            foreach (var odnosnik in odnosniki)
            {
                if (odnosnik == null)
                    continue;

                // Replace removes every occurrence of the prefix, leaving a key meant to match the
                // przestrzenNazw:lokalnyId key built in CzytajKlasouzytek.
                var idKlasouzytku = odnosnik.Replace("urn:pzgik:id:", "");
                Dane dane;
                if (!slownik.TryGetValue(idKlasouzytku, out dane))
                {
                    dane = slownik[idKlasouzytku] = new Dane();
                }

                // When several current parcels reference the same land use, the one read last
                // overwrites these fields.
                dane.PowierzchniaDzialki = (string)dzialka.Element(Egb + "powierzchniaEwidencyjna");
                dane.LokalnyIdDzialki = (string)dzialka.Descendants(Bt + "lokalnyId").FirstOrDefault();
                dane.PrzestrzenNazwDzialki = (string)dzialka.Descendants(Bt + "przestrzenNazw").FirstOrDefault();
                // The explicit XElement conversion gives null when wersjaId is absent and throws
                // when its text is not an XML date-time.
                dane.DataWersjiDzialki = (DateTime?)dzialka.Descendants(Bt + "wersjaId").FirstOrDefault();
                dane.IdDzialki = (string)dzialka.Element(Egb + "idDzialki");
            }
        }

        private static void CzytajKlasouzytek(Dictionary<string, Dane> slownik, XmlReader czytnik)
        {
            var klasouzytek = (XElement)XNode.ReadFrom(czytnik);
            if (!CzyAktualny(klasouzytek))
                return;

            // If either identifier part is missing, string.Format puts an empty string in its
            // place, e.g. ":123".
            var idKlasouzytku = string.Format("{0}:{1}",
                (string)klasouzytek.Descendants(Bt + "przestrzenNazw").FirstOrDefault(),
                (string)klasouzytek.Descendants(Bt + "lokalnyId").FirstOrDefault());

            Dane dane;
            if (!slownik.TryGetValue(idKlasouzytku, out dane))
            {
                dane = slownik[idKlasouzytku] = new Dane();
            }

            // The area is kept as raw text, because precision is measured from the written digits,
            // not from a parsed number.
            dane.PowierzchniaKlasouzytku = (string)klasouzytek.Element(Egb + "powierzchniaEwidencyjnaKlasouzytku");
        }

        /// <summary>
        /// Zwraca liczbę cyfr po kropce dziesiętnej
        /// </summary>
        /// <param name="wartosc">Zapis liczby</param>
        /// <returns>Liczba cyfr po kropce</returns>
        private static int DajPrecyzje(string wartosc)
        {
            // Null and integer forms both count as precision 0, so "15" and "15.0" differ (0
            // against 1).
            if (wartosc == null)
                return 0;

            var indeksKropki = wartosc.LastIndexOf('.');
            if (indeksKropki < 0)
                return 0;

            // Example: "12.3456" has its last dot at index 2 and length 7, giving 7 - 3 = 4. A
            // trailing dot, as in "12.", gives 0.
            return wartosc.Length - (indeksKropki + 1);
        }

        private static DataTable UtworzTabeleZBledami(DataTable tabela)
        {
            // Clone copies only the schema. The five added columns carry the parcel data shown
            // beside each faulty land use.
            var tabelaZBledami = tabela.Clone();
            tabelaZBledami.Columns.Add(NazwaKolumnyZPowierzchniaDzialki, typeof(string));
            tabelaZBledami.Columns.Add(NazwaKolumnyZLokalnymIdDzialki, typeof(string));
            tabelaZBledami.Columns.Add(NazwaKolumnyZPrzestrzeniaNazwDzialki, typeof(string));
            tabelaZBledami.Columns.Add(NazwaKolumnyZDataWersjiDzialki, typeof(DateTime));
            tabelaZBledami.Columns.Add(NazwaKolumnyZIdDzialki, typeof(string));
            return tabelaZBledami;
        }

        /// <summary>
        /// Every source column is copied by name into the wider error table, and then the parcel
        /// fields are filled from the GML data.
        /// </summary>
        private void ZapiszBlad(DataTable tabelaZBledami, DataRow wiersz, Dane dane)
        {
            var nowyWiersz = tabelaZBledami.NewRow();
            foreach (DataColumn kolumna in wiersz.Table.Columns)
            {
                nowyWiersz[kolumna.ColumnName] = wiersz[kolumna.ColumnName];
            }

            nowyWiersz[NazwaKolumnyZPowierzchniaDzialki] = dane.PowierzchniaDzialki;
            nowyWiersz[NazwaKolumnyZLokalnymIdDzialki] = dane.LokalnyIdDzialki;
            nowyWiersz[NazwaKolumnyZPrzestrzeniaNazwDzialki] = dane.PrzestrzenNazwDzialki;
            // The nullable date is written as DBNull when it is absent, because the column is
            // typed DateTime.
            nowyWiersz[NazwaKolumnyZDataWersjiDzialki] = dane.DataWersjiDzialki.HasValue
                ? (object)dane.DataWersjiDzialki.Value
                : DBNull.Value;
            nowyWiersz[NazwaKolumnyZIdDzialki] = dane.IdDzialki;
            tabelaZBledami.Rows.Add(nowyWiersz);
        }

        private void ZapiszWyniki(ControlResult wynikKontroli, DataTable tabelaZBledami)
        {
            // No result element is added when there are no errors, and SetInterpretation treats an
            // empty ControlDataElements as a pass.
            if (tabelaZBledami.Rows.Count == 0)
                return;

            var wynikPrecyzji = new WynikKontroliPrecyzjiZapisu();
            // The HTML-style table data is optional, while the CSV row details below are always
            // attached to the same result element.
            var daneKontroli = CreateTableControlDataElement(tabelaZBledami.Rows.Cast<DataRow>(), tabelaZBledami);
            if (daneKontroli != null)
                wynikPrecyzji.ControlDataElements.Add(daneKontroli);

            var dostawcaSzczegolow = new DostawcaSzczegolowRaportuTabelarycznegoZKontroliSematycznej(
                SourceTableName, null, NazwyAtrybutowDoRaportuCsv);
            var szczegolyRaportu = new SzczegolyRaportuTabelarycznego();
            szczegolyRaportu.Wiersze.AddRange(
                tabelaZBledami.Rows.Cast<DataRow>().Select(wiersz => dostawcaSzczegolow.UtworzWiersz(wiersz)));
            wynikPrecyzji.ControlDataElements.Add(szczegolyRaportu);

            wynikKontroli.ControlDataElements.Add(wynikPrecyzji);
        }

        /// <summary>
        /// Sprawdza, czy obiekt nie ma zakończonej wersji
        /// </summary>
        private static bool CzyAktualny(XElement elementEgb)
        {
            // Any koniecWersjaObiekt child means the object's version has ended, so such parcels
            // and land uses are ignored.
            return !elementEgb.Elements(Egb + "koniecWersjaObiekt").Any();
        }

        public void SetInterpretation(ControlResult controlResult)
        {
            var bezBledow = controlResult.ControlDataElements.Count == 0;
            var interpretacja = ControlResultInterpretation.GetInterpretation(controlResult, bezBledow);
            // Phrases are added only when the control ran and left at least one result element.
            if (controlResult.Result == EControlResult.Performed && !bezBledow)
            {
                // ZapiszWyniki adds at most one WynikKontroliPrecyzjiZapisu, so only the first one
                // is used.
                var wynik = controlResult.ControlDataElements.OfType<WynikKontroliPrecyzjiZapisu>().FirstOrDefault();
                if (wynik != null)
                {
                    string tresc;
                    // A configured ErrorPhrase is used as given, with no formatting, and the
                    // resource text is the fallback.
                    if (string.IsNullOrEmpty(ErrorPhrase))
                        tresc = Resources.BladKontroliPrecyzjiZapisuPowEwidKluz;
                    else
                        tresc = ErrorPhrase;

                    var zwrot = new ControlResultInterpretationPhrase(tresc);

                    var elementyKontroli = wynik.ControlDataElements.OfType<TableControlDataElement>().FirstOrDefault();
                    if (elementyKontroli != null)
                    {
                        // The phrase gets the copy returned by CopyLimitedTable, not the table
                        // element stored in the result.
                        zwrot.RelatedControlDataElement = CopyLimitedTable(elementyKontroli);
                    }

                    interpretacja.Phrases.Add(zwrot);
                }
            }

            controlResult.Interpretation = interpretacja;
        }

        /// <summary>
        /// Gathers the CSV rows that ZapiszWyniki stored under each WynikKontroliPrecyzjiZapisu
        /// element of the result.
        /// </summary>
        public List<WierszRaportuTabelarycznego> DajSzczegoly(ControlResult wynikKontroli)
        {
            var ret = new List<WierszRaportuTabelarycznego>();
            foreach (var wynik in wynikKontroli.ControlDataElements.OfType<WynikKontroliPrecyzjiZapisu>())
            {
                foreach (var wynikiRaportu in wynik.ControlDataElements.OfType<SzczegolyRaportuTabelarycznego>())
                {
                    ret.AddRange(wynikiRaportu.Wiersze);
                }
            }
            return ret;
        }

        /// <summary>
        /// Dane klasoużytku i działki, w której granicach się znajduje
        /// </summary>
        private class Dane
        {
            /// <summary>
            /// Both areas stay as strings so that DajPrecyzje can count the decimal places exactly
            /// as written in the GML.
            /// </summary>
            public string PowierzchniaKlasouzytku;
            public string PowierzchniaDzialki;
            public string LokalnyIdDzialki;
            public string PrzestrzenNazwDzialki;
            public DateTime? DataWersjiDzialki;
            public string IdDzialki;
        }
    }
}
