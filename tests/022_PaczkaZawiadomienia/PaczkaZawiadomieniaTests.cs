/*
 * Tests building and checking signed notification packages through Adapter. Each test gets its own
 * temporary folder and a package of dzialka.gml made by Spakuj, and Dispose deletes that folder. A
 * check returns null when nothing is wrong; otherwise MaBlad searches the report for a critical
 * message containing a given fragment. The tests cover a changed byte, an ampersand in a file
 * name, checking in the sender's namespace and a list of allowed keys.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;
using Xunit;

namespace JALLANIA.Tests.PaczkaZawiadomienia
{
    public class PaczkaZawiadomieniaTests : IDisposable
    {
        /// <summary>
        /// Static, so every package in every test is signed with this one certificate; the key list
        /// test depends on that.
        /// </summary>
        private static readonly X509Certificate2 Certyfikat = CertyfikatTestowy.Utworz("Nadawca testowy");
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a separate folder.
        /// </summary>
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string _paczka;

        public PaczkaZawiadomieniaTests()
        {
            _paczka = Spakuj(_katalog, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "022_PaczkaZawiadomienia", "dzialka.gml")));
        }

        /// <summary>
        /// A signed package of the GML text as dzialka.gml or the name given, made in the folder.
        /// </summary>
        private static string Spakuj(string katalog, string tekstGml, string nazwaPliku = "dzialka.gml")
        {
            Directory.CreateDirectory(katalog);
            var gml = Path.Combine(katalog, nazwaPliku);
            File.WriteAllText(gml, tekstGml);
            var paczka = Path.Combine(katalog, "paczka.zip");

            // The header lists the written GML file by its full path as the notification document.
            var naglowek = new NaglowekZawiadomienia { Metryka = new Metryka { IdentyfikatorZmiany = "ZM-1", NumerKolejny = 1 } };
            naglowek.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow { NazwaPliku = gml, RodzajPliku = RodzajPliku.DokumentZawiadomienia });
            Adapter.GenerujPaczkeZawiadomienia(naglowek, Certyfikat, paczka);
            return paczka;
        }

        public void Dispose()
        {
            // Recursive, so subfolders created by tests are removed as well.
            Directory.Delete(_katalog, true);
        }

        private static bool MaBlad(RaportNiezgodnosci raport, string fragmentTresci)
        {
            // A null report counts as no error, and only critical messages are matched.
            return raport != null && raport.Sekcje.SelectMany(s => s.ListaKomunikatow)
                .Any(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny && k.Tresc.Contains(fragmentTresci));
        }

        [Fact]
        public void PaczkaPrzechodziSprawdzenieINiePrzechodziPoZmianieJednegoBajtu()
        {
            Assert.Null(Adapter.SprawdzPaczkeZawiadomienia(_paczka, ETypZawiadomienia.Egib2Jallania));

            using (var archiwum = ZipFile.Open(_paczka, ZipArchiveMode.Update))
            {
                var wpis = archiwum.GetEntry("Naglowek.xml");
                byte[] tresc;
                using (var strumien = new MemoryStream())
                {
                    using (var odczyt = wpis.Open())
                        odczyt.CopyTo(strumien);
                    tresc = strumien.ToArray();
                }
                var tekst = System.Text.Encoding.UTF8.GetString(tresc);
                // IndexOf plus 3 ends the prefix just after "ZM-", and its UTF-8 byte count is the
                // offset of the '1' even when earlier text has multibyte characters; the byte
                // becomes '2', so the signed header now says ZM-2.
                var pozycja = System.Text.Encoding.UTF8.GetByteCount(tekst.Substring(0, tekst.IndexOf("ZM-1", StringComparison.Ordinal) + 3));
                tresc[pozycja] = (byte)'2';
                // The entry is deleted and created again with the altered bytes, so only that one
                // byte of the header differs.
                wpis.Delete();
                using (var zapis = archiwum.CreateEntry("Naglowek.xml").Open())
                    zapis.Write(tresc, 0, tresc.Length);
            }

            // The changed header must fail signature verification.
            Assert.True(MaBlad(Adapter.SprawdzPaczkeZawiadomienia(_paczka, ETypZawiadomienia.Egib2Jallania), "weryfikacji podpisu"));
        }

        [Fact]
        public void PlikZeZnakiemAmpersandWNazwiePakujeSieIPrzechodziSprawdzenie()
        {
            // An ampersand must be escaped in XML, so this name tests escaping of the file list.
            var paczka = Spakuj(Path.Combine(_katalog, "ampersand"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "022_PaczkaZawiadomienia", "dzialka.gml")), "dzialka & mapa.gml");

            Assert.Null(Adapter.SprawdzPaczkeZawiadomienia(paczka, ETypZawiadomienia.Egib2Jallania));
        }

        [Fact]
        public void PaczkaEgibZInnaPrzestrzeniaNazwJestSprawdzanaWPrzestrzeniNazwSystemuNadawcy()
        {
            // As the broker checks a county's package: with its TERYT and its system's namespace; dzialka.gml has
            // PL.PZGiK.1.EGiB.
            Assert.Null(Adapter.SprawdzPaczkeZawiadomienia(_paczka, ETypZawiadomienia.Egib2Jallania, "1465", "PL.PZGiK.1465.EGIB"));

            // A finding in the data names its object in the namespace the data was checked in.
            var bledna = Spakuj(Path.Combine(_katalog, "bledna"), File.ReadAllText(Path.Combine(_katalog, "dzialka.gml")).Replace("<egb:idDzialki>", "<bt:nieznany/><egb:idDzialki>"));
            Assert.True(MaBlad(Adapter.SprawdzPaczkeZawiadomienia(bledna, ETypZawiadomienia.Egib2Jallania, "1465", "PL.PZGiK.1465.EGIB"), "identyfikator obiektu PL.PZGiK.1465.EGIB:D1:"));
        }

        [Fact]
        public void NaglowekPodpisanyKluczemSpozaListyJestOdrzucany()
        {
            // RawData is the DER-encoded certificate; Base64 gives the form in which keys appear
            // in the allowed list.
            var innyKlucz = Convert.ToBase64String(CertyfikatTestowy.Utworz("Inny nadawca").RawData);
            var wlasciwyKlucz = Convert.ToBase64String(Certyfikat.RawData);

            Assert.True(MaBlad(Adapter.SprawdzPaczkeZawiadomienia(_paczka, ETypZawiadomienia.ERCiWN, new[] { innyKlucz }), "klucza publicznego"));
            // The same package passes once the signing certificate is on the list.
            Assert.Null(Adapter.SprawdzPaczkeZawiadomienia(_paczka, ETypZawiadomienia.ERCiWN, new[] { innyKlucz, wlasciwyKlucz }));
        }
    }
}
