/*
 * Each test gets its own temporary folder as the notification repository and removes it
 * afterwards. The tests save notifications, move them to history and back, reload the client
 * configuration from its JSON file, and write a discrepancy report as a PDF. After each write, the
 * data is read back through the same static instances that the program uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.RaportyNiezgodnosci;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Xunit;

namespace JALLANIA.Tests.KlientBrokera
{
    /// <summary>
    /// The client's folder repository and its konfiguracja.json, set up as OknoGlowne does at start
    /// (RepozytoriumZawiadomien.UstawInstancje, KonfiguracjaPoStronieKlienta.UstawInstancje); a
    /// "restart" sets them up again on the same folder. Both are static, so the tests stay in one class.
    /// </summary>
    public class RepozytoriumZawiadomienTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so every test gets a separate folder
        /// under the temp path.
        /// </summary>
        private readonly string _repozytorium = Path.Combine(Path.GetTempPath(), "repo001-" + Guid.NewGuid().ToString("N"));

        public RepozytoriumZawiadomienTests()
        {
            Directory.CreateDirectory(_repozytorium);
            // The repository instance is static, so it must be pointed at this test's folder
            // before each test. Otherwise it would still point at a folder set by an earlier test,
            // which may already be deleted.
            RepozytoriumZawiadomien.UstawInstancje(_repozytorium);
        }

        public void Dispose()
        {
            // The recursive delete also removes the repository's subfolders and any
            // konfiguracja.json that a test wrote into the folder.
            Directory.Delete(_repozytorium, true);
        }

        /// <summary>
        /// Sequence number, change id, read flag and status date are fixed here, so in the tests
        /// only the id, type and status differ between notifications.
        /// </summary>
        private static MetadaneZawiadomienia Metadane(int identyfikator, ETypZawiadomienia typ, EStatusZawiadomienia status)
        {
            return new MetadaneZawiadomienia
            {
                IdentyfikatorZawiadomienia = identyfikator,
                TypZawiadomienia = typ,
                StatusZawiadomienia = status,
                NumerKolejny = 1,
                IdentyfikatorZmiany = "ZM-1",
                CzyOdczytane = true,
                DataNadaniaStatusu = new DateTime(2024, 5, 6, 7, 8, 9)
            };
        }

        [Fact]
        public void ZawiadomienieZapisanePodTypemJestNaLiscieTegoTypuPoPonownymUruchomieniu()
        {
            // The registration windows save under these types; the main window lists the same.
            var typy = new[] { ETypZawiadomienia.Egib2Jallania, ETypZawiadomienia.Egib2Nkw, ETypZawiadomienia.Egib2Op };
            // Saves ids 123450, 123451 and 123452, one for each type. Each type's list should then
            // hold exactly one entry.
            for (int i = 0; i < typy.Length; i++)
            {
                // The same source path is rewritten on every pass, so a package file exists for
                // each save. Its content is not a real archive; only where the file ends up is
                // checked.
                var paczka = Path.Combine(_repozytorium, "paczka.zip");
                File.WriteAllText(paczka, "zip");
                RepozytoriumZawiadomien.Instancja.ZapiszZawiadomienie(Metadane(123450 + i, typy[i], EStatusZawiadomienia.PrzyjeteDoObslugi), paczka);
            }

            // The lists below are read only after the instance is set again on the same folder. So
            // they must come from what the saves left in that folder.
            RepozytoriumZawiadomien.UstawInstancje(_repozytorium);

            for (int i = 0; i < typy.Length; i++)
            {
                // false asks for the current notifications; the true in the check below asks for
                // the ones moved to history.
                var lista = RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(typy[i], false);
                var metadane = Assert.Single(lista);
                Assert.Equal(123450 + i, metadane.IdentyfikatorZawiadomienia);
                Assert.Equal(EStatusZawiadomienia.PrzyjeteDoObslugi, metadane.StatusZawiadomienia);
                Assert.Empty(RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(typy[i], true));
            }
            // For id 123450, the package is stored under folders "12" and "34", which are its
            // first two pairs of digits, and the file is named after the full id.
            Assert.True(File.Exists(Path.Combine(_repozytorium, "_RepozytoriumZawiadomien", "12", "34", "123450.zip")));
        }

        [Fact]
        public void ZawiadomienieZarchiwizowaneIPrzywroconeWracaDoAktualnych()
        {
            var metadane = Metadane(987654, ETypZawiadomienia.Nkw2Egib, EStatusZawiadomienia.Zatwierdzone);
            // Only metadata is saved here, with no package, and that is enough for the history
            // round trip.
            RepozytoriumZawiadomien.Instancja.ZapiszMetadaneZawiadomienia(metadane);

            // After the move, the notification shows only in the history list, and it carries the
            // CzyPrzeniesionoDoHistorii flag.
            RepozytoriumZawiadomien.Instancja.PrzeniesZawiadomienieDoHistorii(metadane);

            Assert.Empty(RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(ETypZawiadomienia.Nkw2Egib, false));
            var zarchiwizowane = Assert.Single(RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(ETypZawiadomienia.Nkw2Egib, true));
            Assert.True(zarchiwizowane.CzyPrzeniesionoDoHistorii);

            // The restore is given the copy read back from history, not the object that was
            // originally saved.
            RepozytoriumZawiadomien.Instancja.PrzywrocZawiadomienieDoAktualnych(zarchiwizowane);

            Assert.Empty(RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(ETypZawiadomienia.Nkw2Egib, true));
            var aktualne = Assert.Single(RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomien(ETypZawiadomienia.Nkw2Egib, false));
            Assert.False(aktualne.CzyPrzeniesionoDoHistorii);
            Assert.Equal(EStatusZawiadomienia.Zatwierdzone, aktualne.StatusZawiadomienia);
            // A single lookup takes the type and the id as a string, and it must find the restored
            // notification.
            Assert.Equal(987654, RepozytoriumZawiadomien.Instancja.PobierzMetadaneZawiadomienia(ETypZawiadomienia.Nkw2Egib, "987654").IdentyfikatorZawiadomienia);
        }

        [Fact]
        public void ZmienioneListyKonfiguracjiPozostajaPoPonownymWczytaniu()
        {
            var konfiguracja = Path.Combine(_repozytorium, "konfiguracja.json");
            // The JSON file does not exist yet, so every list starts empty, as the next line
            // asserts.
            KonfiguracjaPoStronieKlienta.UstawInstancje(konfiguracja);
            Assert.Empty(KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych);

            // As the settings windows' OK does: replace the list, then save.
            KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow = new Dictionary<string, string> { { "01AB", "CN=Starosta" } };
            KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych = new Dictionary<string, string> { { "WA1M", "Wydział Ksiąg Wieczystych" } };
            KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych = new Dictionary<string, string> { { "1465011", "Urząd Gminy" }, { "1465022", "Urząd Miasta" } };
            // Zapisz is static and writes whatever the current instance holds to the path given to
            // UstawInstancje.
            KonfiguracjaPoStronieKlienta.Zapisz();

            // Reloading from the same file replaces the instance, so the asserts below read the
            // saved values.
            KonfiguracjaPoStronieKlienta.UstawInstancje(konfiguracja);

            Assert.Equal("CN=Starosta", KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow["01AB"]);
            Assert.Equal("Wydział Ksiąg Wieczystych", KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych["WA1M"]);
            // The keys are sorted before comparing, because the order of a reloaded dictionary is
            // not relied on.
            Assert.Equal(new[] { "1465011", "1465022" }, KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.Keys.OrderBy(k => k));
            // This sequence number is never set in the test, so it shows the value a fresh
            // configuration starts with.
            Assert.Equal(1, KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Nkw);
        }

        [Fact]
        public void RaportNiezgodnosciZapisujeSieJakoPdfObokPaczki()
        {
            var metadane = Metadane(555501, ETypZawiadomienia.Egib2Op, EStatusZawiadomienia.ZwroconeDoNadawcy);
            // The report's location is derived from the metadata. Its folder may not exist yet, so
            // it is created before the PDF is written.
            var lokalizacja = RepozytoriumZawiadomien.Instancja.ZwrocLokalizacjeRaportuNiezgodnosci(metadane);
            Directory.CreateDirectory(Path.GetDirectoryName(lokalizacja));
            var raport = new RaportNiezgodnosci
            {
                Tytul = "Raport niezgodności",
                Sekcje = new[] { new SekcjaRaportu { Nazwa = "Działki", ListaKomunikatow = new[] { new Komunikat { Kod = "1", Tresc = "Brak wypisu dla działki 12/3", TypKomunikatu = ETypKomunikatu.Krytyczny } } } }
            };

            new PdfGenerator(raport, "555501", "Urząd Skarbowy", "jan").Generate(lokalizacja);

            // One section with a single message must fit on one page. The reader is closed before
            // Dispose deletes the folder.
            var reader = new iTextSharp.text.pdf.PdfReader(lokalizacja);
            Assert.Equal(1, reader.NumberOfPages);
            reader.Close();
        }
    }
}
