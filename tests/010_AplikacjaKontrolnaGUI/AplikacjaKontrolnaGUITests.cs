/*
 * Exercises the main window's presenter against a real control run without creating a form. Each
 * test copies the example GML into its own temporary directory, adds it through the presenter and
 * then acts on the returned Plik. One test runs a verification and polls until it finishes, one
 * cancels a verification midway, and one builds a batch command file from a chosen template and
 * runs it through 008's program. The settings object is shared by the presenter,
 * HarmonogramWeryfikacji and the assertions, so the report directory set in the constructor is the
 * one every check reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolnaGUI;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.PrzetwarzanieWsadowe;
using JALLANIA.AplikacjaKontrolnaGUI.Widoki;
using JALLANIA.Kontrole;
using Xunit;

namespace JALLANIA.Tests.AplikacjaKontrolnaGUI
{
    /// <summary>
    /// xUnit locates this empty class by its attribute; DisableParallelization keeps this
    /// collection from running alongside any other collection.
    /// </summary>
    [CollectionDefinition(nameof(AplikacjaKontrolnaGUITests), DisableParallelization = true)]
    public class BezRownoleglosci
    {
    }

    /// <summary>
    /// The window's jobs through its presenters and HarmonogramWeryfikacji, joined as Widoki.OknoGlowne joins
    /// them (DostawcaProcesuKontroli over 010's DostawcaSzablonowKontroli); the window's file list and the
    /// template window are stood in for by plain classes, so no form is created. The README's example file
    /// (egib_i) is verified with the templates copied beside the test assembly. Run alone: 008's Main redirects
    /// the console, and the control runs share the engine's static state with the 008 tests.
    /// </summary>
    [Collection(nameof(AplikacjaKontrolnaGUITests))]
    public class AplikacjaKontrolnaGUITests : IDisposable
    {
        /// <summary>
        /// The path is resolved against the test assembly's base directory, so the example has to
        /// be copied to the build output.
        /// </summary>
        private const string Przyklad = "008_AplikacjaKontrolna/dzialki_egib.gml";
        private const string KontrolaNumeruKW = "Poprawność numeru księgi wieczystej działki";
        /// <summary>
        /// Single throws if no TypPliku, or more than one, has this Id, so a missing type fails
        /// when the class is first initialised.
        /// </summary>
        private static readonly TypPliku EgibInicjalny = TypPliku.Wszystkie.Single(t => t.Id == "egib_i");

        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own directory,
        /// created here before the constructor body runs.
        /// </summary>
        private readonly string _katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly Okno _okno = new Okno();
        private readonly Ustawienia _ustawienia = new Ustawienia();
        private readonly HarmonogramWeryfikacji _harmonogram;
        private readonly JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy.OknoGlowne _prezenter;

        private class Okno : IOknoGlowne
        {
            public IList<Plik> Pliki { get; } = new BindingList<Plik>();
        }

        private class Ustawienia : IUstawieniaAplikacji
        {
            public string KatalogRaportow { get; set; }
        }

        private class OknoSzablonu : IUstawSzablon
        {
            public Plik Plik { get; set; }
            public ControlProcess ProcesKontroli { get; set; }
            public string NazwaWybranegoSzablonu { get; set; }
        }

        public AplikacjaKontrolnaGUITests()
        {
            // The reports go under the per-test directory, so Dispose deletes them as well; the
            // directory itself is not created here, which the cancel test depends on.
            _ustawienia.KatalogRaportow = Path.Combine(_katalog, "raporty");
            _harmonogram = new HarmonogramWeryfikacji(_ustawienia);
            _prezenter = new JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy.OknoGlowne(_okno,
                new DostawcaProcesuKontroli(new DostawcaSzablonowKontroli()), _harmonogram, _ustawienia);
        }

        public void Dispose()
        {
            // The recursive delete removes the copied example and any reports in one call.
            Directory.Delete(_katalog, true);
        }

        private Plik DodajPrzyklad()
        {
            var sciezka = Path.Combine(_katalog, "dzialki.gml");
            // File.Copy throws if the target already exists, so this helper can run only once per
            // test; the name dzialki later prefixes the report files.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad), sciezka);
            _prezenter.DodajPlik(sciezka, EgibInicjalny);
            // Single also asserts that the presenter put exactly one entry on the window's list.
            return _okno.Pliki.Single();
        }

        private static StatusWeryfikacji CzekajNaKoniec(Plik plik)
        {
            // The loop polls every 50 ms for at most 1200 rounds, which is about 60 s. On timeout
            // it still returns the current status, so a stuck run fails the status assertion
            // instead of hanging the test.
            for (var i = 0; i < 1200 && !plik.CzyBezczynny; i++)
                Thread.Sleep(50);
            return plik.Status.StatusWeryfikacji;
        }

        private static string[] Csv(string sciezka) => File.ReadAllLines(sciezka, Encoding.Default);

        [Fact]
        public void WeryfikacjaPlikuKonczySieZakonczonaZRaportamiPdfICsv()
        {
            var plik = DodajPrzyklad();

            _prezenter.UruchomWeryfikacje(plik);

            Assert.Equal(StatusWeryfikacji.Zakonczona, CzekajNaKoniec(plik));
            Assert.True(_harmonogram.CzyZakonczonoWeryfikacje());
            Assert.Equal(_ustawienia.KatalogRaportow, Path.GetDirectoryName(plik.RaportPdf));
            Assert.StartsWith("%PDF", File.ReadAllText(plik.RaportPdf));
            // The example file yields at least one CSV row for the book-number control whose
            // fields include D2.
            Assert.Contains(Csv(plik.RaportCsv), linia => linia.Contains(KontrolaNumeruKW) && linia.Contains(";D2;"));
            Assert.True(plik.CzyPoprawnaSkladnia);
            Assert.NotNull(plik.Metadane);
        }

        [Fact]
        public void AnulowanaWTrakcieWeryfikacjaKonczySieAnulowanaBezRaportow()
        {
            var plik = DodajPrzyklad();
            // The first progress step comes from the running supervisor; the cancel is made then, as from the window.
            plik.Status.PropertyChanged += (s, e) =>
            {
                // The status check stops progress notifications outside the running state from
                // triggering the cancel.
                if (e.PropertyName == "PostepWeryfikacji" && plik.Status.StatusWeryfikacji == StatusWeryfikacji.WTrakcieWeryfikacji)
                    _prezenter.AnulujWeryfikacje(plik);
            };

            _prezenter.UruchomWeryfikacje(plik);

            Assert.Equal(StatusWeryfikacji.Anulowana, CzekajNaKoniec(plik));
            Assert.Null(plik.RaportPdf);
            // This passes when the report directory was never created or exists but is empty.
            Assert.False(Directory.Exists(_ustawienia.KatalogRaportow) && Directory.EnumerateFiles(_ustawienia.KatalogRaportow).Any());
        }

        [Fact]
        public void PlikPolecenZSzablonemIWyboremKontroliUruchomionyPrzez008SprawdzaTenSamPlik()
        {
            var plik = DodajPrzyklad();
            var oknoSzablonu = new OknoSzablonu { Plik = plik };
            var szablon = new JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy.UstawSzablon(oknoSzablonu,
                new DostawcaProcesuKontroli(new DostawcaSzablonowKontroli()));
            // The provider must offer exactly one template, or Single fails.
            var nazwa = szablon.DajNazwySzablonow().Single();
            szablon.ZmienSzablon(nazwa);
            var wezly = szablon.WczytajDrzewkoWeryfikacji().ToList();
            // The flattened tree must hold exactly one processor node with this name; clearing it
            // leaves it out of the process that AktualizujProcesKontroli writes to the template
            // window.
            Wezly(wezly).OfType<WezelProcesoraKontroli>().Single(w => w.Nazwa == KontrolaNumeruKW).CzyWybrany = false;
            szablon.AktualizujProcesKontroli(wezly);
            Assert.Equal(nazwa, szablon.DajNazweWybranegoSzablonu());
            // The chosen process lives on the template window, so it is copied onto the file for
            // the batch generator to use.
            plik.ProcesKontroli = oknoSzablonu.ProcesKontroli;

            var plikPolecen = Path.Combine(_katalog, "polecenia.bat");
            var generator = new GeneratorPlików(plikPolecen);
            generator.DodajPlik(plik);
            // The test expects an empty string back; any other returned text fails it.
            Assert.Equal(string.Empty, generator.GenerujBatch(_ustawienia.KatalogRaportow));
            // 008's test helper runs the command file and returns its console output, which is why
            // this class must run alone.
            var wyjscie = JALLANIA.Tests.AplikacjaKontrolna.AplikacjaKontrolnaTests.UruchomProgram(plikPolecen);

            Assert.Contains("Udało się przeprowadzić proces kontroli", wyjscie);
            Assert.Single(Directory.GetFiles(_ustawienia.KatalogRaportow, "dzialki_RaportNiezgodnosci_*.pdf"));
            var csv = Csv(Directory.GetFiles(_ustawienia.KatalogRaportow, "dzialki_RaportNiezgodnosci_*.csv").Single());
            Assert.NotEmpty(csv);
            // The CSV still has rows, but none for the deselected control.
            Assert.DoesNotContain(csv, linia => linia.Contains(KontrolaNumeruKW));
        }

        /// <summary>
        /// Flattens the tree depth-first: each node comes before its descendants, and only nodes
        /// implementing IWezelZDziecmi are descended into.
        /// </summary>
        private static IEnumerable<WezelDrzewkaWeryfikacji> Wezly(IEnumerable<WezelDrzewkaWeryfikacji> wezly) =>
            wezly.SelectMany(w => new[] { w }.Concat(w is IWezelZDziecmi z ? Wezly(z.Dzieci) : Enumerable.Empty<WezelDrzewkaWeryfikacji>()));
    }
}
