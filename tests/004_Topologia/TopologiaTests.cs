using System;
using System.IO;
using System.Linq;
using System.Text;
using iTextSharp.text.pdf;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.Kontrole;
using Xunit;

namespace JALLANIA.Tests.Topologia
{
    /// <summary>
    /// 004's topological verification as 010 runs it: the process made from the template "EGiB - kontrole topologiczne"
    /// (validated by 008's template provider), then NadzorcaProcesuKontroliTopologicznej starts the local database
    /// (topo/baza.sh beside the test assembly; keys in tests/App.config), imports the file with ogr2ogr, runs the
    /// database's analyses and writes the PDF and CSV reports. The tests of this class run one after another.
    /// </summary>
    public class TopologiaTests : IDisposable
    {
        private readonly string _katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Directory.Delete(_katalog, true);
        }

        private string[] Sprawdz(string plik)
        {
            var sciezka = Path.Combine(_katalog, Path.GetFileName(plik));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik), sciezka);
            var typ = TypPliku.Wszystkie.Single(t => t.Id == "egib_i");
            var proces = new DostawcaProcesuKontroli(new JALLANIA.AplikacjaKontrolna.DostawcaSzablonowKontroli())
                .UtworzProcesKontroli(sciezka, typ, "EGiB - kontrole topologiczne.xml");
            var opcje = new OpcjeProcesuKontroli { SciezkaDoPliku = sciezka, TypPliku = typ, ProcesKontroli = proces, KatalogRaportow = Path.Combine(_katalog, "raporty") };

            var wyniki = new NadzorcaProcesuKontroliTopologicznej(opcje).Uruchom();

            Assert.Contains("_RaportKontroliTopologi_", wyniki.RaportPdf);
            var czytnik = new PdfReader(wyniki.RaportPdf);
            Assert.True(czytnik.NumberOfPages >= 1);
            czytnik.Close();
            return File.ReadAllLines(wyniki.RaportCsv, Encoding.Default);
        }

        [Fact]
        public void KazdyPodlozonyBladJestRazWRaporcieCsv()
        {
            var csv = Sprawdz("004_Topologia/topologia_egib.gml");

            // Control, object (IIP id in the report), a piece of its description.
            var bledy = new[]
            {
                new[] { "Duplikaty punktów granicznych", "P01", "nakłada się na punkt graniczny" },
                new[] { "Nakładanie się działek ewidencyjnych", "D1", "nakłada się na działkę ewidencyjną" },
                new[] { "Zawieranie się działek w obrębach ewidencyjnych", "D3", "nie zawiera się w granicy obrębu ewidencyjnego" },
                new[] { "Punkty graniczne pod węzłami granic działek", "D4", "400.00 200.00" },
                new[] { "Samoprzecięcia granic działek", "D7", "przecina samą siebie" },
                new[] { "Domknięcie granic działek", "D5", "nie jest domknięta" },
                new[] { "Minimalna liczba wierzchołków granic działek", "D6", "ma za mało wierzchołków" },
                new[] { "Małe powierzchnie działek", "D8", "0.25 m2" },
                new[] { "Małe kąty granic działek", "D9", "7.63°" },
            };
            Assert.Equal(bledy.Length, csv.Length);
            foreach (var blad in bledy)
            {
                var wiersz = Assert.Single(csv, linia => linia.Contains(blad[0]));
                Assert.Contains("PL.PZGiK.1465.EGIB;" + blad[1] + ";", wiersz);
                Assert.Contains(blad[2], wiersz);
            }
        }

        [Fact]
        public void CzystyPlikNieMaNiezgodnosci()
        {
            var csv = Sprawdz("004_Topologia/czysty.gml");

            Assert.Equal(9, csv.Length);
            Assert.All(csv, linia => Assert.Contains("Pozytywny", linia));
            Assert.DoesNotContain(csv, linia => linia.Contains("PL.PZGiK"));
        }
    }
}
