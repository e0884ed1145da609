using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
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
