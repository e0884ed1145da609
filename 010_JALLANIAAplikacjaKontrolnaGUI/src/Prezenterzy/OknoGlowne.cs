using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolna.Wspolne.Metadane;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Widoki;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;
using JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy
{
    /// <summary>
    /// Prezenter g³ównego okna aplikacji
    /// </summary>
    public class OknoGlowne
    {
        private readonly IOknoGlowne _widok;
        private readonly IDostawcaProcesuKontroli _dostawcaProcesuKontroli;
        private readonly IHarmonogramWeryfikacji _harmonogram;
        private readonly IUstawieniaAplikacji _ustawienia;

        /// <summary>
        /// Inicjalizuje g³ównego prezentera aplikacji
        /// </summary>
        /// <param name="widok">Widok g³ównego okna</param>
        public OknoGlowne(IOknoGlowne widok, IDostawcaProcesuKontroli dostawcaProcesuKontroli, IHarmonogramWeryfikacji harmonogram, IUstawieniaAplikacji ustawienia)
        {
            _widok = widok;
            _dostawcaProcesuKontroli = dostawcaProcesuKontroli;
            _harmonogram = harmonogram;
            _ustawienia = ustawienia;
            AdapterWeryfikacjiIntegralnosci = FabrykaAdapteraWeryfikacjiIntegralnosci.UtworzAdapter();
            AdapterWynikowKontroli = FabrykaAdapteraWynikowKontroli.UtworzAdapter();
        }

        /// <summary>
        /// Pobiera lub ustawia adapter weryfikacji integralnoœci.
        /// </summary>
        /// <value>Adapter weryfikacji integralnoœci.</value>
        public IAdapterWeryfikacjiIntegralnosci AdapterWeryfikacjiIntegralnosci { get; set; }

        /// <summary>
        /// Pobiera lub ustawia adapter wyników kontroli.
        /// </summary>
        /// <value>Adapter wyników kontroli.</value>
        public IAdapterWynikowKontroli AdapterWynikowKontroli { get; set; }

        /// <summary>
        /// Dodaje plik dla okreœlonej œcie¿ki i typu do widoku
        /// </summary>
        /// <param name="sciezka">Œcie¿ka pliku</param>
        /// <param name="typPliku">Typ pliku</param>
        public void DodajPlik(string sciezka, TypPliku typPliku)
        {
            _widok.Pliki.Add(new Plik(sciezka,typPliku));
        }

        /// <summary>
        /// Dodaje pliki dla okreœlonej œcie¿ki i typu do widoku
        /// </summary>
        /// <param name="sciezka">Œcie¿ka pliku</param>
        /// <param name="typPliku">Typ pliku</param>
        public void DodajPliki(string sciezka, TypPliku typPliku)
        {
            foreach (var file in Directory.GetFiles(sciezka))
            {
                var plik = new Plik(file, typPliku);
                _widok.Pliki.Add(plik);
            }
        }

        /// <summary>
        /// Uruchamia weryfikacjê dla wskazanego pliku
        /// </summary>
        /// <param name="plik">Plik do weryfikacji</param>
        public void UruchomWeryfikacje(Plik plik)
        {
            // A null answer counts as true here, so both true and null replace the check process
            // with one built without a named template; only false keeps the existing process.
            if (plik.CzyKontrolaTopologiczna() ?? true)
                plik.ProcesKontroli = _dostawcaProcesuKontroli.UtworzProcesKontroli(plik.Sciezka, plik.Typ, null);
            // The schedule runs whatever process the file holds after the step above.
            _harmonogram.UruchomWeryfikacje(plik);
        }

        /// <summary>
        /// Starts the topological check. The lifted negation turns false into true and keeps null
        /// as null, which "?? true" then treats as true. So false and null both install a process
        /// from the topological template, and only true keeps the existing process.
        /// </summary>
        public void UruchomWeryfikacjeTopologiczna(Plik plik)
        {
            if (!plik.CzyKontrolaTopologiczna() ?? true)
                plik.ProcesKontroli = _dostawcaProcesuKontroli.UtworzProcesKontroli(plik.Sciezka, plik.Typ,"EGiB - kontrole topologiczne.xml");
            _harmonogram.UruchomWeryfikacje(plik);
        }

        /// <summary>
        /// Anuluje proces weryfikacji pliku
        /// </summary>
        /// <param name="plik">Wybrany plik</param>
        public void AnulujWeryfikacje(Plik plik)
        {
            _harmonogram.AnulujWeryfikacje(plik);
        }

        /// <summary>
        /// Pobiera raport Pdf z Vigilo dla wskazanego pliku
        /// </summary>
        /// <param name="plik">Plik dla którego ma zostaæ otwary raport Pdf</param>
        public void PobierzRaportPdf(Plik plik)
        {
            // Opens the report path with the program the shell associates with it.
            Narzedzia.Powloka.Otworz(plik.RaportPdf);
        }

        /// <summary>
        /// Pobiera raport Csv z Vigilo dla wskazanego pliku
        /// </summary>
        /// <param name="plik">Plik dla którego ma zostaæ otwary raport Csv</param>
        public void PobierzRaportCsv(Plik plik)
        {
            Narzedzia.Powloka.Otworz(plik.RaportCsv); 
        }

        /// <summary>
        /// Asynchronicznie zleca weryfikacjê integralnoœci wybranego pliku.
        /// </summary>
        /// <param name="plik">Plik od którego nale¿y zaczaæ sprawdzanie integralnoœci.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane sprawdzenie integralnoœci.</returns>
        public Task<string> ZlecWeryfikacjeIntegralnosciAsync(Plik plik)
        {
            // This overload skips the CzyMoznaZlecicWeryfikacjeIntegralnosci filter and never sets
            // the WTrakcieWysylania status. If sending fails, the catch in WyslijPlikiAsync leaves
            // this file's status unchanged.
            return WyslijPlikiAsync(new[]{plik}).ContinueWith(
                t =>
                {
                    // Rethrowing t.Exception wraps the original AggregateException in another one,
                    // so callers must flatten it to reach the real cause.
                    if (t.IsFaulted)
                        throw t.Exception;
                    // This is read only after the send finished without a fault, so it holds the
                    // id the adapter returned.
                    return plik.IdZleceniaWeryfikacjiIntegralnosci;
                });
        }

        /// <summary>
        /// Asynchronicznie zleca weryfikacjê integralnoœci wszystkich mo¿liwych plików.
        /// </summary>
        /// <returns>Zadanie wykonuj¹ce przekazane sprawdzenie integralnoœci.</returns>
        public Task<int> ZlecWeryfikacjeIntegralnosciAsync(IEnumerable<Plik> pliki)
        {
            // Only files that can be sent are collected. An empty input yields 0 after a task that
            // sends nothing.
            var plikiDoWyslania = new List<Plik>();
            foreach (var plik in pliki)
            {
                if (plik.CzyMoznaZlecicWeryfikacjeIntegralnosci)
                {
                    plikiDoWyslania.Add(plik);
                    // The status is set before the task starts so the catch in WyslijPlikiAsync
                    // can tell files not yet sent, and only those, back to Bezczynny.
                    plik.StatusZleceniaWeryfikacjiIntegralnosci = StatusZleceniaWeryfikacjiIntegralnosci.WTrakcieWysylania;
                }
            };

            return WyslijPlikiAsync(plikiDoWyslania).ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception;
                    // The count is of files attempted, not files confirmed. A failure faults the
                    // task instead of lowering the count.
                    return plikiDoWyslania.Count;
                });
        }

        /// <summary>
        /// Files are sent one after another on a pool thread. The first failure stops the loop, and
        /// files already sent keep Zlecone and their order id.
        /// </summary>
        private Task WyslijPlikiAsync(IList<Plik> pliki)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    foreach (var plik in pliki)
                    {
                        var bajty = SpakujPlik(plik);
                        var idZlecenia = AdapterWeryfikacjiIntegralnosci.ZlecWeryfikacje(plik, bajty);
                        // The status changes only after the adapter returns. A file whose send
                        // threw stays WTrakcieWysylania until the catch below resets it.
                        plik.StatusZleceniaWeryfikacjiIntegralnosci = StatusZleceniaWeryfikacjiIntegralnosci.Zlecone;
                        plik.IdZleceniaWeryfikacjiIntegralnosci = idZlecenia;
                    }
                }
                catch
                {
                    // Files sent before the failure are already Zlecone and are left as they are.
                    // Only unsent files go back to Bezczynny.
                    foreach (var plik in pliki.Where(e => e.StatusZleceniaWeryfikacjiIntegralnosci == StatusZleceniaWeryfikacjiIntegralnosci.WTrakcieWysylania))
                    {
                        plik.StatusZleceniaWeryfikacjiIntegralnosci = StatusZleceniaWeryfikacjiIntegralnosci.Bezczynny;
                    }
                    // The rethrow faults the task so the ContinueWith callers see the error.
                    throw;
                }
            });
        }

        /// <summary>
        /// Builds a zip in memory with one entry, named after the file without its folder, and
        /// returns the archive bytes.
        /// </summary>
        private static byte[] SpakujPlik(Plik plik)
        {
            const int rozmiarBufora = 4096;

            var buffer = new byte[rozmiarBufora];
            using (MemoryStream ms = new MemoryStream())
            {
                // Disposing the zip stream writes the central directory, so the bytes must be
                // taken after this block ends. ToArray still works on a closed MemoryStream.
                using (ZipOutputStream zipStream = new ZipOutputStream(ms))
                {
                    zipStream.PutNextEntry(new ZipEntry(Path.GetFileName(plik.Sciezka)));
                    using (var fileStreamIn = File.OpenRead(plik.Sciezka))
                        StreamUtils.Copy(fileStreamIn, zipStream, buffer);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Asynchronicznie rejestruje wyniki kontroli wybranego pliku.
        /// </summary>
        /// <param name="plik">Plik od którego nale¿y zaczaæ rejestracjê wyników kontroli.</param>
        /// <returns>Zadanie wykonuj¹ce przekazan¹ rejestracje wyników kontroli.</returns>
        public Task<string> RejestrujWynikiKontroliAsync(Plik plik)
        {
            // Like the single-file integrity overload, this one skips the
            // CzyMoznaRejestrowacMetadane filter and the WTrakcieWysylania status.
            return RejestrujWynikiKontroliAsync(new[] { plik }).ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception;
                    return plik.IdRejestruWynikowKontroli;
                });
        }

        /// <summary>
        /// Asynchronicznie rejestruje wyniki wszystkich mo¿liwych plików.
        /// </summary>
        /// <returns>Zadanie wykonuj¹ce przekazane zlecenie rejestracji wyników kontroli.</returns>
        public Task<int> RejestrujWynikiKontroliAsync(IEnumerable<Plik> pliki)
        {
            var plikiDoWyslania = new List<Plik>();
            foreach (var plik in pliki)
            {
                if (plik.CzyMoznaRejestrowacMetadane)
                {
                    // The status is set before sending so a failure can reset only the files not
                    // yet registered.
                    plik.StatusRejestracjiWynikowKontroli = StatusRejestracjiWynikowKontroli.WTrakcieWysylania;
                    plikiDoWyslania.Add(plik);
                }
            };

            return RejestrujWynikiKontroliAsync(plikiDoWyslania).ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception;
                    return plikiDoWyslania.Count;
                });
        }

        /// <summary>
        /// Registers a failure description under a fixed metadata file name, with no file attached.
        /// </summary>
        public Task RejestrujNiepowodzenieKontroliAsync(string opis)
        {
            return Task.Factory.StartNew(() =>
            {
                AdapterWynikowKontroli.RejestrujWynikiKontroli(new MetadaneKontroli
                {
                    OpisNiepowodzeniaKontroli = opis,
                    NazwaPlikuMetadanych = "NiepowodzeniaKontroli"
                });
            });
        }

        /// <summary>
        /// Registers files in order. The first failure stops the loop, and files already registered
        /// keep Zarejestrowane.
        /// </summary>
        private Task RejestrujWynikiKontroliAsync(IList<Plik> pliki)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    foreach (var plik in pliki)
                    {
                        var idRejestruWynikowKontroli = AdapterWynikowKontroli.RejestrujWynikiKontroli(plik.Metadane);
                        plik.StatusRejestracjiWynikowKontroli = StatusRejestracjiWynikowKontroli.Zarejestrowane;
                        plik.IdRejestruWynikowKontroli = idRejestruWynikowKontroli;
                    }
                }
                catch
                {
                    // Only files still waiting to be sent go back to Bezczynny before the error is
                    // rethrown.
                    foreach (var plik in pliki.Where(p => p.StatusRejestracjiWynikowKontroli == StatusRejestracjiWynikowKontroli.WTrakcieWysylania))
                    {
                        plik.StatusRejestracjiWynikowKontroli = StatusRejestracjiWynikowKontroli.Bezczynny;
                    }
                    throw;
                }
            });
        }

        /// <summary>
        /// Asynchronicznie pobiera zlecenie weryfikacji integralnoœci o wskazanym identyfikatorze
        /// </summary>
        /// <param name="idZlecenia">Identyfikator zlecenia weryfikacji integralnoœci.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane pobranie zlecenia.</returns>
        public Task<ZlecenieWeryfikacjiIntegralnosci> DajZlecenieAsync(string idZlecenia)
        {
            return Task<ZlecenieWeryfikacjiIntegralnosci>.Factory.StartNew(() => AdapterWeryfikacjiIntegralnosci.DajZlecenie(idZlecenia));
        }

        /// <summary>
        /// Asynchronicznie generuje i wyœwietla raport PDF dla zlecenia weryfikacji integralnoœæi.
        /// </summary>
        /// <param name="idZlecenia">Identyfikator zlecenia weryfikacji integralnoœci.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane generowanie raportu.</returns>
        public Task<WynikPobraniaRaportuWerInt> PobierzRaportPdfWerIntAsync(string idZlecenia)
        {
            return Task<WynikPobraniaRaportuWerInt>.Factory.StartNew(() => 
                PobierzRaportWerInt(idZlecenia, Pdf));
        }

        /// <summary>
        /// Asynchronicznie generuje i wyœwietla raport CSV dla zlecenia weryfikacji integralnoœci.
        /// </summary>
        /// <param name="idZlecenia">Identyfikator zlecenia weryfikacji integralnoœci.</param>
        /// <returns>Zadanie wykonuj¹ce przekazane generowanie raportu.</returns>
        public Task<WynikPobraniaRaportuWerInt> PobierzRaportCsvWerIntAsync(string idZlecenia)
        {
            return
                Task<WynikPobraniaRaportuWerInt>.Factory.StartNew(
                    () => PobierzRaportWerInt(idZlecenia, Csv));
        }

        /// <summary>
        /// The signature matches Pdf and Csv below, so PobierzRaportWerInt handles both formats.
        /// </summary>
        private delegate bool GenerujRaportWerInt(GeneratorRaportuWeryfikacjiIntegralnosci generator,
                                                  ZlecenieWeryfikacjiIntegralnosci zlecenie, out string plikRaportu);

        private WynikPobraniaRaportuWerInt PobierzRaportWerInt(string idZlecenia, GenerujRaportWerInt generujRaport)
        {
            var zlecenie = AdapterWeryfikacjiIntegralnosci.DajZlecenie(idZlecenia);
            // A report is generated only for a finished verification. Any other status returns
            // without creating a generator.
            if (zlecenie.Status != StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona)
                return WynikPobraniaRaportuWerInt.WeryfikacjaNieZakonczylaSie;

            var generator = new GeneratorRaportuWeryfikacjiIntegralnosci(AdapterWeryfikacjiIntegralnosci, _ustawienia);

            string plikRaportu;
            // False means the generator is still producing this order's report, and no file is
            // opened.
            if (!generujRaport(generator, zlecenie, out plikRaportu))
                return WynikPobraniaRaportuWerInt.TrwaGenerowanieRaportuDlaZlecenia;

            Narzedzia.Powloka.Otworz(plikRaportu);
            return WynikPobraniaRaportuWerInt.Sukces;
        }

        private static bool Pdf(GeneratorRaportuWeryfikacjiIntegralnosci generator, ZlecenieWeryfikacjiIntegralnosci zlecenie,
                                out string plikRaportu)
        {
            return generator.GenerujRaportPdf(zlecenie, out plikRaportu);
        }

        private static bool Csv(GeneratorRaportuWeryfikacjiIntegralnosci generator, ZlecenieWeryfikacjiIntegralnosci zlecenie,
                                out string plikRaportu)
        {
            return generator.GenerujRaportCsv(zlecenie, out plikRaportu);
        }
    }
}
