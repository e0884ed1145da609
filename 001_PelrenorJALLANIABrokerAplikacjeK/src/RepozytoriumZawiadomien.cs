using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Zestaw helper metod dla operowania na repozytorium zawiadomień.
    /// </summary>
    public class RepozytoriumZawiadomien
    {
        /// <summary>
        /// Stays null until UstawInstancje runs, so callers must not read Instancja before that.
        /// </summary>
        private static RepozytoriumZawiadomien _instancja;

        private static string _lokalizacjaRepozytorium;

        public static RepozytoriumZawiadomien Instancja
        {
            get { return _instancja; }
        }

        /// <summary>
        /// Each call replaces the shared instance and the shared repository root. Every instance
        /// reads the static root, so an older instance also switches to the new location.
        /// </summary>
        public static void UstawInstancje(string lokalizacjaRepozytorium)
        {
            _lokalizacjaRepozytorium = lokalizacjaRepozytorium;
            _instancja = new RepozytoriumZawiadomien();
        }

        /// <summary>
        /// Metoda służąca do załadowania zapisanych na dysk w formacie JSON metadanych raportów na temat odebranych zawiadomień, jeżeli nic nie znajdzie zwraca null'a.
        /// </summary>
        /// <param name="typZawiadomienia">typ zawiadomienia</param>
        /// <param name="identyfikatorZawiadomienia">identyfikator zawiadomienia</param>
        public MetadaneZawiadomienia PobierzMetadaneZawiadomienia(Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia, string identyfikatorZawiadomienia)
        {
            // The current folder is searched first, then the archive. If both hold the same
            // identifier, the current copy wins. Both folders are created as a side effect, even
            // when only reading.
            SprawdzIstnienieKataloguMetadanychZawiadomienia(typZawiadomienia);

            string lokalizacjaPliku = Path.Combine(ZwrocLokalizacjeKataloguMetadanychZawiadomien(typZawiadomienia), string.Format("{0}.json", identyfikatorZawiadomienia));

            if (File.Exists(lokalizacjaPliku))
            {
                return MetadaneZawiadomienia.OdczytajZJsona(File.ReadAllText(lokalizacjaPliku));
            }

            // Reached only when there is no current file.
            SprawdzIstnienieKataloguMetadanychZawiadomienia(typZawiadomienia, true);
            lokalizacjaPliku = Path.Combine(ZwrocLokalizacjeKataloguMetadanychZawiadomien(typZawiadomienia, true), string.Format("{0}.json", identyfikatorZawiadomienia));
            if (File.Exists(lokalizacjaPliku))
            {
                return MetadaneZawiadomienia.OdczytajZJsona(File.ReadAllText(lokalizacjaPliku));
            }

            // Returns null when the file is in neither folder. No exception is thrown for a
            // missing file.
            return null;
        }

        /// <summary>
        /// Metoda służąca do sprawdzenia istnienia katalogi, w którym przechowywane będą metadane zawiadomienia, ew. jej utworzenie.
        /// </summary>
        /// <param name="typZawiadomienia">Typ zawiadomienia.</param>
        /// <param name="archiwum">czy to stare zawiadomienia?</param>
        private void SprawdzIstnienieKataloguMetadanychZawiadomienia(Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia, bool archiwum = false)
        {
            // Each level is created separately, so a missing parent is created before its child.
            var sciezka = _lokalizacjaRepozytorium;
            foreach (var podkatalog in ZwrocPodkatalogiMetadanychZawiadomienia(typZawiadomienia, archiwum))
            {
                sciezka = Path.Combine(sciezka, podkatalog);
                if (!Directory.Exists(sciezka))
                {
                    Directory.CreateDirectory(sciezka);
                }
            }
        }

        /// <summary>
        /// Metoda służąca do załadowania zapisanych na dysk w formacie JSON metadanych raportów na temat odebranych zawiadomień, jeżeli nic nie znajdzie zwraca pustą liste.
        /// </summary>
        /// <param name="typZawiadomienia">typ zawiadomienia</param>
        /// <param name="archiwum">listuj stare zawiadomienia</param>
        public List<MetadaneZawiadomienia> PobierzMetadaneZawiadomien(Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia, bool archiwum = false)
        {
            SprawdzIstnienieKataloguMetadanychZawiadomienia(typZawiadomienia, archiwum);
            // Each JSON file's metadata is read in turn, so one unreadable file makes the whole
            // listing fail. An empty folder gives an empty list.
            return Directory.GetFiles(ZwrocLokalizacjeKataloguMetadanychZawiadomien(typZawiadomienia, archiwum), "*.json").Select(plik => MetadaneZawiadomienia.OdczytajZJsona(File.ReadAllText(plik))).ToList();
        }

        /// <summary>
        /// Metoda służąca do zapisania zawiadomienia w repozytorium. Zapisuje samo zawiadomienie w podkatalogu repozytorium wyznaczonym na podstawie identyfikatora zawiadomienia.
        /// Nazwę pliku docelowego bierze z atrybutu <see cref="MetadaneZawiadomienia.IdentyfikatorZawiadomienia"/>.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        /// <param name="tymczasowaLokalizacjaZawiadomienia">Tymczasowa lokalizacja zawiadomienia.</param>
        public void ZapiszZawiadomienie(MetadaneZawiadomienia metadaneZawiadomienia, string tymczasowaLokalizacjaZawiadomienia)
        {
            // The package folders come from the identifier and are independent of the notification
            // type. The metadata folders depend on type and archive flag instead.
            string[] podkatalogi = ZwrocPodkatalogi(metadaneZawiadomienia);
            string sciezka = _lokalizacjaRepozytorium;
            foreach (var podkatalog in podkatalogi)
            {
                sciezka = Path.Combine(sciezka, podkatalog);
                if (!Directory.Exists(sciezka))
                {
                    Directory.CreateDirectory(sciezka);
                }
            }
            
            var lokalizacjaPlikuZrodlowego = ZwrocLokalizacjeZawiadomienia(metadaneZawiadomienia);

            // File.Move throws if the target already exists, so the same identifier cannot be
            // stored twice. The metadata is saved only after the move succeeds. A failed move
            // leaves no metadata pointing at a missing package.
            File.Move(tymczasowaLokalizacjaZawiadomienia, lokalizacjaPlikuZrodlowego);

            ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);
        }

        public string ZweryfikujIZwrocLokalizacjePlikuZawiadomienia(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            var tymczasowaPaczka = Wspolne.ObiektyPomocnicze.LokalizacjaAplikacji.ZwrocKatalogTymczasowy();

            var raport = Wspolne.PaczkaZawiadomienia.Adapter.Rozpakuj(ZwrocLokalizacjeZawiadomienia(metadaneZawiadomienia), tymczasowaPaczka);
            // Each stage below stops at the first report that contains an error. Warnings and
            // other message types are ignored, and a null report counts as passed. The error
            // messages are joined one per line into the exception text.
            if (raport != null && raport.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", raport.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }

            // The header must exist before it is validated. Its signature is checked before its
            // contents are trusted and read.
            var lokalizacjaNaglowka = Path.Combine(tymczasowaPaczka, "Naglowek.xml");
            if (!File.Exists(lokalizacjaNaglowka))
            {
                throw new Exception("Plik nagłówka zawiadomienia nie istnieje.");
            }

            var walidacja = Wspolne.PaczkaZawiadomienia.NaglowekZawiadomienia.WalidujPlik(lokalizacjaNaglowka);
            if (walidacja != null && walidacja.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", walidacja.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }

            walidacja = Wspolne.PaczkaZawiadomienia.NaglowekZawiadomienia.WeryfikujPodpis(lokalizacjaNaglowka);
            if (walidacja != null && walidacja.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", walidacja.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }

            var naglowek = Wspolne.PaczkaZawiadomienia.NaglowekZawiadomienia.WczytajNaglowekZPlikuXml(lokalizacjaNaglowka);

            // The file list is checked against the unpacked folder before integrity is verified.
            // Integrity works from the header's list of files.
            walidacja = naglowek.WeryfikujKonstrukcjeWykazuPlikow(tymczasowaPaczka, metadaneZawiadomienia.TypZawiadomienia);
            if (walidacja != null && walidacja.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", walidacja.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }

            walidacja = Wspolne.PaczkaZawiadomienia.Adapter.WeryfikacjaIntegralnosciPaczkiZawiadomienia(naglowek, tymczasowaPaczka);
            if (walidacja != null && walidacja.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", walidacja.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }

            // The document name comes from the header, not from the identifier.
            var lokalizacjaZawiadomienia = Path.Combine(tymczasowaPaczka, naglowek.ZwrocNazweDokumentuZawiadomienia());
            walidacja = Wspolne.PaczkaZawiadomienia.Adapter.WalidujPlik(lokalizacjaZawiadomienia, metadaneZawiadomienia.TypZawiadomienia);
            if (walidacja != null && walidacja.ListaKomunikatow.Any(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
            {
                throw new Exception(string.Join("\r\n", walidacja.ListaKomunikatow.Where(k => k.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny))));
            }
            // Returns a path inside the temporary folder, not the repository copy.
            return lokalizacjaZawiadomienia;
        }

        /// <summary>
        /// Metoda służąca do przeniesienia zawiadomienia do katalogu historii.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        public void PrzeniesZawiadomienieDoHistorii(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            var lokalizacjaAktualnych = ZwrocLokalizacjeMetadanychZawiadomienia(metadaneZawiadomienia);

            // The flag is set before saving, because the save picks the archive folder from this
            // flag. This changes the caller's object.
            metadaneZawiadomienia.CzyPrzeniesionoDoHistorii = true;

            ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

            // The current file is deleted only after the archive copy is written. If saving
            // throws, the current copy stays.
            if (File.Exists(lokalizacjaAktualnych))
            {
                File.Delete(lokalizacjaAktualnych);
            }
        }

        /// <summary>
        /// Metoda służąca do przywrócenia zawiadomienia do katalogu z aktualnymi zawiadomieniami.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        public void PrzywrocZawiadomienieDoAktualnych(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            var lokalizacjaArchiwalnych = ZwrocLokalizacjeMetadanychZawiadomienia(metadaneZawiadomienia, true);

            // Mirror of moving to history: the flag selects the current folder, and the archive
            // copy is removed only after the save.
            metadaneZawiadomienia.CzyPrzeniesionoDoHistorii = false;

            ZapiszMetadaneZawiadomienia(metadaneZawiadomienia);

            if (File.Exists(lokalizacjaArchiwalnych))
            {
                File.Delete(lokalizacjaArchiwalnych);
            }
        }

        /// <summary>
        /// Metoda służąca do zapisania metadanych zawiadomienia.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        public void ZapiszMetadaneZawiadomienia(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            SprawdzIstnienieKataloguMetadanychZawiadomienia(metadaneZawiadomienia.TypZawiadomienia, metadaneZawiadomienia.CzyPrzeniesionoDoHistorii);

            var lokalizacjaPlikuDocelowego = ZwrocLokalizacjeMetadanychZawiadomienia(metadaneZawiadomienia, metadaneZawiadomienia.CzyPrzeniesionoDoHistorii);

            // Deleting and then appending amounts to a full overwrite. Appending alone would stack
            // JSON onto the old content.
            if (File.Exists(lokalizacjaPlikuDocelowego))
            {
                File.Delete(lokalizacjaPlikuDocelowego);
            }

            File.AppendAllText(lokalizacjaPlikuDocelowego, MetadaneZawiadomienia.ZapiszJakoJson(metadaneZawiadomienia));
        }

        /// <summary>
        /// Metoda służąca do zwrócenia lokalizacji katalogu, w którym przechowywane są metadane zawiadomień, na podstawie typu zawiadomienia.
        /// </summary>
        /// <param name="typZawiadomienia">Typ zawiadomienia.</param>
        /// <param name="archiwum">listuj stare zawiadomienia</param>
        private string ZwrocLokalizacjeKataloguMetadanychZawiadomien(Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia, bool archiwum = false)
        {
            // Example: archive set and type X give root\ArchiwumZawiadomien\X.
            return ZwrocPodkatalogiMetadanychZawiadomienia(typZawiadomienia, archiwum).Aggregate(_lokalizacjaRepozytorium, (current, podkatalog) => Path.Combine(current, podkatalog));
        }

        /// <summary>
        /// Metoda służąca do zwrócenia lokalizacji pliku JSON zawierającego metadane raportu na temat obsługi zawiadomienia.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        /// <param name="archiwum">Plik historyczny?</param>
        private string ZwrocLokalizacjeMetadanychZawiadomienia(MetadaneZawiadomienia metadaneZawiadomienia, bool archiwum = false)
        {
            return Path.Combine(ZwrocLokalizacjeKataloguMetadanychZawiadomien(metadaneZawiadomienia.TypZawiadomienia, archiwum),
                                string.Format("{0}.json", metadaneZawiadomienia.IdentyfikatorZawiadomienia));
        }

        /// <summary>
        /// Metoda służąca do zwrócenia lokalizacji zawiadomienia, na podstawie metadanych raportu obsługi zawiadomienia.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        /// <returns>Ścieżka dostępowa do pliku zawiadomienia.</returns>
        private string ZwrocLokalizacjeZawiadomienia(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            return Path.Combine(
                ZwrocPodkatalogi(metadaneZawiadomienia)
                    .Aggregate(_lokalizacjaRepozytorium, (current, podkatalog) => Path.Combine(current, podkatalog)),
                string.Format("{0}.zip", metadaneZawiadomienia.IdentyfikatorZawiadomienia));
        }

        /// <summary>
        /// Metoda służąca do zwrócenia lokalizacji pliku raportu niezgodności, na podstawie metadanych raportu obsługi zawiadomienia.
        /// </summary>
        /// <param name="metadaneZawiadomienia">Metadane zawiadomienia.</param>
        public string ZwrocLokalizacjeRaportuNiezgodnosci(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            // The report PDF sits in the same folder as the package zip and shares its base name.
            return Path.Combine(ZwrocPodkatalogi(metadaneZawiadomienia).Aggregate(_lokalizacjaRepozytorium, (current, podkatalog) => Path.Combine(current, podkatalog)),
                                string.Format("{0}.pdf", metadaneZawiadomienia.IdentyfikatorZawiadomienia));
        }

        private string[] ZwrocPodkatalogi(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            string id = metadaneZawiadomienia.IdentyfikatorZawiadomienia.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The identifier text must have at least 4 characters, or Substring throws
            // ArgumentOutOfRangeException. Example: "12345678" gives bottom "1234" and top "56",
            // so the package goes to root\_RepozytoriumZawiadomien\1234\56\12345678.zip. The last
            // two characters do not affect the folder. With exactly 4 characters the bottom is
            // empty, and Path.Combine then skips that level.
            string id8top = id.Substring(id.Length - 4, 2);
            string id8bottom = id.Substring(0, id.Length - 4);
            return new[]
                {
                    "_RepozytoriumZawiadomien",
                    id8bottom,
                    id8top,
                };
        }

        /// <summary>
        /// Metoda służąca do zwrócenia podkatalogów katalogu repozytorium, w którym przechowywane są metadane zawiadomień.
        /// </summary>
        /// <param name="typZawiadomienia">Typ zawiadomienia.</param>
        /// <param name="archiwum">czy to stare zawiadomienia?</param>
        private string[] ZwrocPodkatalogiMetadanychZawiadomienia(Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia, bool archiwum = false)
        {
            // The enum member name becomes the folder name. Renaming a member leaves existing
            // files under the old folder, where they are no longer found.
            return new[] { archiwum ? "ArchiwumZawiadomien" : "AktualneZawiadomienia", typZawiadomienia.ToString() };
        }
    }
}
