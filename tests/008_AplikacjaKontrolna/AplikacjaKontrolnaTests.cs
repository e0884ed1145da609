using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text.pdf;
using Xunit;

namespace JALLANIA.Tests.AplikacjaKontrolna
{
    /// <summary>
    /// The console program's Main, run in-process from a parameters file as 010 writes it (lines up to
    /// "Params", then JSON); the templates, schemas and XSLT are read from beside the test assembly,
    /// where the build copies them as beside the program. Console output is captured, Enter is empty input.
    /// </summary>
    public class AplikacjaKontrolnaTests : IDisposable
    {
        private const string Przyklad = "008_AplikacjaKontrolna/dzialki_egib.gml";
        private readonly string _katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(_katalog, true);
        }

        private string Uruchom(params string[] liniePlikuParametrow)
        {
            var plikParametrow = Path.Combine(_katalog, "params.bat");
            File.WriteAllLines(plikParametrow, liniePlikuParametrow);
            return UruchomProgram(plikParametrow);
        }

        /// <summary>
        /// Runs 008's Main on a parameters file and returns what it wrote to the console.
        /// </summary>
        internal static string UruchomProgram(string plikParametrow)
        {
            var main = Type.GetType("JALLANIA.AplikacjaKontrolna.Program, JALLANIA.AplikacjaKontrolna")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var wyjscie = new StringWriter();
            var (staraKonsola, stareWejscie) = (Console.Out, Console.In);
            Console.SetOut(wyjscie);
            Console.SetIn(new StringReader(string.Empty));
            try
            {
                main.Invoke(null, new object[] { new[] { plikParametrow } });
            }
            finally
            {
                Console.SetOut(staraKonsola);
                Console.SetIn(stareWejscie);
            }
            return wyjscie.ToString();
        }

        private string Json(string sciezka, string idTypu) =>
            "{\"Sciezka\":\"" + sciezka.Replace("\\", "\\\\") + "\",\"IdTypPliku\":\"" + idTypu + "\"}";

        [Fact]
        public void DwaPlikiDajaRaportyPdfICsvZNiezgodnosciaZPrzykladu()
        {
            var egib = Path.Combine(_katalog, "egib.gml");
            var roznicowy = Path.Combine(_katalog, "roznicowy.gml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad), egib);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad), roznicowy);
            var raporty = Path.Combine(_katalog, "raporty");

            var wyjscie = Uruchom("\"JALLANIA.AplikacjaKontrolna.exe\" \"%~f0\"", "exit /b", "Params",
                "{\"ListaPlikow\":[" + Json(egib, "egib_i") + "," + Json(roznicowy, "egib_r") + "],\"SciezkaDoKataloguRaportow\":\"" + raporty.Replace("\\", "\\\\") + "\"}");

            Assert.Contains("Udało się przeprowadzić proces kontroli", wyjscie);
            foreach (var nazwa in new[] { "egib", "roznicowy" })
            {
                var pdf = Directory.GetFiles(raporty, nazwa + "_RaportNiezgodnosci_*.pdf").Single();
                var czytnik = new PdfReader(pdf);
                Assert.True(czytnik.NumberOfPages >= 1);
                czytnik.Close();
                Assert.Single(Directory.GetFiles(raporty, nazwa + "_RaportNiezgodnosci_*.csv"));
            }

            // The planted fault: parcel D2's land register number does not match the pattern.
            var csv = File.ReadAllLines(Directory.GetFiles(raporty, "egib_RaportNiezgodnosci_*.csv").Single(), Encoding.Default);
            var wiersz = csv.Single(linia => linia.Contains("Poprawność numeru księgi wieczystej działki"));
            Assert.Contains("Błąd niekrytyczny", wiersz);
            Assert.Contains("PL.PZGiK.1465.EGIB;D2;", wiersz);
            Assert.DoesNotContain(csv, linia => linia.Contains(";D1;"));
        }

        /// <summary>
        /// The five controls on shares, units and documents with the example's planted faults, and the
        /// parcel's land register number: control name, then its object, in the CSV row and in that order
        /// under the PDF's "Niezgodności".
        /// </summary>
        private static readonly (string Kontrola, string Obiekt, string Wynik)[] NiezgodnosciPrzykladu =
        {
            ("Poprawność numeru księgi wieczystej działki", "D2", "Błąd niekrytyczny"),
            ("Udziały we własności", "UW2", "Błąd krytyczny"),
            ("Udziały w gospodarowaniu", "UG1", "Błąd krytyczny"),
            ("Udziały we władaniu", "UWW1", "Błąd krytyczny"),
            ("Daty dokumentów budynków", "B1", "Błąd krytyczny"),
            ("Lokale z księgą wieczystą", "B1", "Błąd krytyczny"),
        };

        /// <summary>
        /// Runs the example, changed by <paramref name="zmiana"/>, through Main as an egib_i file and
        /// returns its CSV lines and the PDF's text (words joined by spaces, pages in order).
        /// </summary>
        private (string[] Csv, string Pdf) UruchomPrzyklad(Func<string, string> zmiana)
        {
            var plik = Path.Combine(_katalog, "egib.gml");
            File.WriteAllText(plik, zmiana(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad))));
            var raporty = Path.Combine(_katalog, "raporty");
            var wyjscie = Uruchom("Params",
                "{\"ListaPlikow\":[" + Json(plik, "egib_i") + "],\"SciezkaDoKataloguRaportow\":\"" + raporty.Replace("\\", "\\\\") + "\"}");
            Assert.Contains("Udało się przeprowadzić proces kontroli", wyjscie);

            var csv = File.ReadAllLines(Directory.GetFiles(raporty, "egib_RaportNiezgodnosci_*.csv").Single(), Encoding.Default);
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(Directory.GetFiles(raporty, "egib_RaportNiezgodnosci_*.pdf").Single()))
            {
                return (csv, string.Join(" ", pdf.GetPages().SelectMany(strona => strona.GetWords()).Select(slowo => slowo.Text)));
            }
        }

        [Fact]
        public void PrzykladNiezgodnosciPieciuKontroliWCsvIPdfZObiektami()
        {
            var (csv, pdf) = UruchomPrzyklad(tresc => tresc);

            foreach (var (kontrola, obiekt, wynik) in NiezgodnosciPrzykladu)
            {
                var wiersz = csv.Single(linia => linia.Contains("," + kontrola + ","));
                Assert.Contains(",Przeprowadzono," + wynik + ",PL.PZGiK.1465.EGIB;" + obiekt + ";", wiersz);
            }

            // The PDF's discrepancies: the six controls in the template's order, each followed by its
            // result in the CSV's words and its object, and no positive control; no letter lost to '?'.
            Assert.DoesNotContain("?", pdf);
            var niezgodnosci = pdf.Substring(pdf.IndexOf("Niezgodności", StringComparison.Ordinal));
            var pozycja = 0;
            foreach (var (kontrola, obiekt, wynik) in NiezgodnosciPrzykladu)
            {
                foreach (var tekst in new[] { kontrola, "Przeprowadzono: " + wynik, "PL.PZGiK.1465.EGIB;" + obiekt + ";" })
                {
                    var nastepna = niezgodnosci.IndexOf(tekst, pozycja, StringComparison.Ordinal);
                    Assert.True(nastepna >= 0, tekst + " after " + niezgodnosci.Substring(pozycja));
                    pozycja = nastepna + tekst.Length;
                }
            }
            Assert.DoesNotContain("Działka budynku", niezgodnosci);
            Assert.DoesNotContain("Skrót MD5 pliku", niezgodnosci);
        }

        /// <summary>
        /// The example as EGiB data gives it: every object carries its version start after idIIP.
        /// </summary>
        private static string ZWersjamiObiektow(string tresc) =>
            Regex.Replace(tresc, "</egb:idIIP>(?!<egb:startWersjaObiekt>)", "</egb:idIIP><egb:startWersjaObiekt>2024-01-15T10:00:00</egb:startWersjaObiekt>");

        [Fact]
        public void PrzykladZWersjamiObiektowKontrolujePrecyzjePowierzchniEwidencyjnejDzialki()
        {
            // Parcel D3's area has 5 decimals (precision 4); its land use K3 (of the same area) keeps it
            // under the control's land-use threshold, so the control reads it through the link table.
            var (csv, pdf) = UruchomPrzyklad(tresc => ZWersjamiObiektow(tresc.Replace("  <gml:featureMember><egb:EGB_Klasouzytek gml:id=\"K1\">",
                "  <gml:featureMember><egb:EGB_DzialkaEwidencyjna gml:id=\"D3\"><egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>D3</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.1465.EGIB</bt:przestrzenNazw></bt:BT_Identyfikator></egb:idIIP>" +
                "<egb:idDzialki>146501_1.0001.3</egb:idDzialki><egb:numerKW>WA1M/00012347/0</egb:numerKW><egb:powierzchniaEwidencyjna>0.00785</egb:powierzchniaEwidencyjna>" +
                "<egb:lokalizacjaDzialki xlink:href=\"urn:pzgik:id:PL.PZGiK.1465.EGIB:O1\"/><egb:klasouzytekWGranicachDzialki xlink:href=\"urn:pzgik:id:PL.PZGiK.1465.EGIB:K3\"/></egb:EGB_DzialkaEwidencyjna></gml:featureMember>\n" +
                "  <gml:featureMember><egb:EGB_Klasouzytek gml:id=\"K3\"><egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>K3</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.1465.EGIB</bt:przestrzenNazw></bt:BT_Identyfikator></egb:idIIP>" +
                "<egb:OFU>B</egb:OFU><egb:powierzchniaEwidencyjnaKlasouzytku>0.00785</egb:powierzchniaEwidencyjnaKlasouzytku></egb:EGB_Klasouzytek></gml:featureMember>\n" +
                "  <gml:featureMember><egb:EGB_Klasouzytek gml:id=\"K1\">")));

            Assert.All(csv, linia => Assert.Contains(",Przeprowadzono,", linia));
            Assert.Contains(",Przeprowadzono,Błąd krytyczny,PL.PZGiK.1465.EGIB;D3;", csv.Single(linia => linia.Contains(",Precyzja powierzchni ewidencyjnej działki,")));
            foreach (var (kontrola, obiekt, wynik) in NiezgodnosciPrzykladu)
            {
                Assert.Contains(",Przeprowadzono," + wynik + ",PL.PZGiK.1465.EGIB;" + obiekt + ";", csv.Single(linia => linia.Contains("," + kontrola + ",")));
            }
            var precyzja = pdf.Substring(pdf.IndexOf("Niezgodności", StringComparison.Ordinal));
            precyzja = precyzja.Substring(precyzja.IndexOf("Precyzja powierzchni ewidencyjnej działki", StringComparison.Ordinal));
            Assert.StartsWith("Precyzja powierzchni ewidencyjnej działki Przeprowadzono: Błąd krytyczny", precyzja);
            Assert.Contains("PL.PZGiK.1465.EGIB;D3;", precyzja.Substring(0, precyzja.IndexOf("Udziały we własności", StringComparison.Ordinal)));
        }

        [Fact]
        public void PrzykladBezUsterekZWersjamiObiektowWszystkieKontrolePozytywneBezNiezgodnosciWPdf()
        {
            var (csv, pdf) = UruchomPrzyklad(tresc => ZWersjamiObiektow(tresc
                .Replace("WA1M/123/4", "WA1M/00000123/4")
                .Replace("<egb:numerKW>WA1M/00012346/3</egb:numerKW>", "")
                .Replace("2024-03-01", "2023-12-01")
                .Replace("</bt:BT_Identyfikator></egb:idIIP></egb:EGB_OsobaFizyczna>",
                    "</bt:BT_Identyfikator></egb:idIIP><egb:status>osoba fizyczna</egb:status></egb:EGB_OsobaFizyczna>")));

            // The template's MD5 digest (a warning with no result) and its 20 controls with a result, each positive.
            Assert.Equal(21, csv.Length);
            Assert.All(csv.Where(linia => !linia.Contains("Skrót MD5 pliku")), linia => Assert.Contains(",Przeprowadzono,Pozytywny,", linia));
            Assert.Contains("Udziały we władaniu", pdf);
            Assert.DoesNotContain("Niezgodności", pdf);
        }

        [Fact]
        public void PlikParametrowBezLiniiParamsKonczySieKomunikatemProgramu()
        {
            var wyjscie = Uruchom("\"JALLANIA.AplikacjaKontrolna.exe\" \"%~f0\"", "exit /b", "{\"ListaPlikow\":[]}");

            Assert.Contains("Nie udało się przeprowadzić procesu kontroli", wyjscie);
            Assert.DoesNotContain("Udało się przeprowadzić proces kontroli", wyjscie);
        }

        [Fact]
        public void NieznanyTypPlikuKonczySieKomunikatemProgramuBezRaportow()
        {
            var plik = Path.Combine(_katalog, "plik.gml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad), plik);
            var raporty = Path.Combine(_katalog, "raporty");

            var wyjscie = Uruchom("Params",
                "{\"ListaPlikow\":[" + Json(plik, "nieznany") + "],\"SciezkaDoKataloguRaportow\":\"" + raporty.Replace("\\", "\\\\") + "\"}");

            Assert.Contains("Nie udało się przeprowadzić procesu kontroli", wyjscie);
            Assert.False(Directory.Exists(raporty));
        }
    }
}
