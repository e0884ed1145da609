using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze;
using Pelrenor.JALLANIA.Broker.Wspolne.XmlTools;
using JALLANIA.Broker.Preprocessing;
using JALLANIA.Kontrole.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    /// <summary>
    /// Klasa z adapterem obsługującym paczki zawiadomień
    /// </summary>
    public class Adapter
    {
        /// <summary>
        /// Zwraca informację czy typ zawiadomienia ma nie być sprawdzany pod kątem klucza publicznego i podpisu
        /// </summary>
        /// <returns>True, gdy nie ma być sprawdzany</returns>
        private static bool PominSprawdzanie(ETypZawiadomienia typZawiadomienia)
        {
            return (typZawiadomienia == ETypZawiadomienia.Ant) ||
                   (typZawiadomienia == ETypZawiadomienia.AntSNP) ||
                   (typZawiadomienia == ETypZawiadomienia.Anz) ||
                   (typZawiadomienia == ETypZawiadomienia.AnuWART) ||
                   (typZawiadomienia == ETypZawiadomienia.AnuDZIEL) ||
                   (typZawiadomienia == ETypZawiadomienia.Egib2Jallania) ||
                   (typZawiadomienia == ETypZawiadomienia.AnuSNP);
        }

        /// <summary>
        /// Procedura sprawdza informacje niearchiwalne zawarte w paczce zawiadomienia.
        /// </summary>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <param name="listaAkceptowalnychKluczyPublicznych">Lista kluczy publicznych w formacie [base64(n)base64(e)|base64(subject.CN)|base64(subject.O)]</param>
        /// <returns>Raport różnic jeśli wystąpiły jakieś niezgodności</returns>
        public static RaportNiezgodnosci SprawdzPaczkeZawiadomienia(string lokalizacjaArchiwumZipPaczkiZawiadomienia, ETypZawiadomienia typZawiadomienia, string[] listaAkceptowalnychKluczyPublicznych = null)
        {
            // A typed null variable is needed so the call resolves to the private overload taking
            // ParametryPreprocessing. A bare null could match the string overload instead.
            ParametryPreprocessing parametry = null;
            return SprawdzPaczkeZawiadomienia(lokalizacjaArchiwumZipPaczkiZawiadomienia, typZawiadomienia, parametry, listaAkceptowalnychKluczyPublicznych);
        }

        /// <summary>
        /// Sprawdza informacje niearchiwalne zawarte w paczce zawiadomienia.
        /// </summary>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <param name="teryt">Ustalony TERYT jednostki ewidencyjnej</param>
        /// <param name="newNameSpace">Przestrzeń nazw danych do zastąpienia w zawiadomieniu EGB</param>
        /// <param name="listaAkceptowalnychKluczyPublicznych">Lista akceptowanych kluczy publicznych. Jeśli okaże się, że podpis złożony na paczce zawiadomienia został dodany za pomoca klucza spoza listy, do raportu dodany zostanie komunikat ostrzegający</param>
        /// <returns>Raport różnic jeśli wystąpiły jakieś niezgodności</returns>
        public static RaportNiezgodnosci SprawdzPaczkeZawiadomienia(string lokalizacjaArchiwumZipPaczkiZawiadomienia, ETypZawiadomienia typZawiadomienia, string teryt, string newNameSpace, string[] listaAkceptowalnychKluczyPublicznych = null)
        {
            // Preprocessing parameters are built only for EGiB with a non-null namespace. A
            // namespace given for any other type is ignored, and a null teryt is passed through
            // when the namespace is set.
            ParametryPreprocessing parametry = (newNameSpace != null && typZawiadomienia == ETypZawiadomienia.Egib2Jallania)
                ? new ParametryPreprocessing {Namespace = newNameSpace, Teryt = teryt}
                : null;

            return SprawdzPaczkeZawiadomienia(lokalizacjaArchiwumZipPaczkiZawiadomienia, typZawiadomienia, parametry, listaAkceptowalnychKluczyPublicznych);
        }


        /// <summary>
        /// Procedura sprawdza informacje niearchiwalne zawarte w paczce zawiadomienia.
        /// </summary>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <param name="parametry">Parametr określający czy wymagane jest uruchomienie się procedury wychwytywania błędów w pliku EGB z BDOT</param>
        /// <param name="listaAkceptowalnychKluczyPublicznych">Lista kluczy publicznych w formacie [base64(n)base64(e)|base64(subject.CN)|base64(subject.O)]</param>
        /// <returns>Raport różnic jeśli wystąpiły jakieś niezgodności</returns>
        private static RaportNiezgodnosci SprawdzPaczkeZawiadomienia(string lokalizacjaArchiwumZipPaczkiZawiadomienia, ETypZawiadomienia typZawiadomienia, ParametryPreprocessing parametry, string[] listaAkceptowalnychKluczyPublicznych = null)
        {
            List<SekcjaRaportu> listaSekcji = new List<SekcjaRaportu>();
            string katalogTymczasowy = null;
            try
            {
                // sprawdzenie poprawności parametrów wywołania:
                //      lokalizacjaArchiwumZipPaczkiZawiadomienia - lokalizacja istnieje
                if (string.IsNullOrEmpty(lokalizacjaArchiwumZipPaczkiZawiadomienia))
                {
                    throw new ArgumentException("Brak lokalizacji archiwum ZIP paczki zawiadomienia.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
                }
                if (!File.Exists(lokalizacjaArchiwumZipPaczkiZawiadomienia))
                {
                    throw new ArgumentException("Plik z archiwum ZIP nie istnieje.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
                }

                // sprawdzenie poprawności archiwum ZIP
                katalogTymczasowy = LokalizacjaAplikacji.ZwrocKatalogTymczasowy();
                // Every check below follows one rule: a section is added only when it is non-null.
                // The report is returned at once when that section holds any message of type Blad.
                // Later steps rely on earlier ones, so the order must stay: unpack, header schema,
                // signature, key, file list, integrity, content.
                SekcjaRaportu sekcjaRaportu = Rozpakuj(lokalizacjaArchiwumZipPaczkiZawiadomienia, katalogTymczasowy);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // sprawdzenie poprawności pliku Naglowek.xml 
                string lokalizacjaPlikuNaglowka = Path.Combine(katalogTymczasowy, "Naglowek.xml");
                if (!File.Exists(lokalizacjaPlikuNaglowka))
                {
                    throw new Exception("Plik nagłówka zawiadomienia nie istnieje.");
                }

                // -> walidacja XSD
                sekcjaRaportu = NaglowekZawiadomienia.WalidujPlik(lokalizacjaPlikuNaglowka);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // -> weryfikacja podpisu (wraz załącznikami) plików Naglowek.xml  
                sekcjaRaportu = NaglowekZawiadomienia.WeryfikujPodpis(lokalizacjaPlikuNaglowka);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }


                // The header is read only after its schema and signature checks passed. That way
                // the object built here comes from a file that was validated and verified.
                NaglowekZawiadomienia naglowekZawiadomienia = NaglowekZawiadomienia.WczytajNaglowekZPlikuXml(lokalizacjaPlikuNaglowka);

                // sprawdzanie zgodności właścicieli podpisów z wymaganym właścicielem
                sekcjaRaportu = PominSprawdzanie(typZawiadomienia) ? null : NaglowekZawiadomienia.WeryfikujZgodnoscKluczaPublicznego(naglowekZawiadomienia.InformacjaOKluczu, listaAkceptowalnychKluczyPublicznych);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // sprawdzenie zgodności informacji z Naglowka.xml z przyjętym modelem
                sekcjaRaportu = naglowekZawiadomienia.WeryfikujKonstrukcjeWykazuPlikow(katalogTymczasowy, typZawiadomienia);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // sprawdzenie integralności skrótów plików
                sekcjaRaportu = WeryfikacjaIntegralnosciPaczkiZawiadomienia(naglowekZawiadomienia, katalogTymczasowy);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // walidacja plików zawiadomień
                sekcjaRaportu = WalidujPlik(Path.Combine(katalogTymczasowy, naglowekZawiadomienia.ZwrocNazweDokumentuZawiadomienia()), typZawiadomienia, parametry);
                if (sekcjaRaportu != null)
                {
                    listaSekcji.Add(sekcjaRaportu);
                    if (sekcjaRaportu.ListaKomunikatow.Any(komunikat => komunikat.TypKomunikatu.Equals(ETypKomunikatu.Krytyczny)))
                    {
                        return new RaportNiezgodnosci
                        {
                            Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                            Sekcje = listaSekcji.ToArray()
                        };
                    }
                }

                // Null means no findings at all. A report made only of warnings is still returned
                // in full.
                return listaSekcji.Count == 0 ? null : new RaportNiezgodnosci
                {
                    Tytul = "Raport niezgodności wygenerowany przez System JALLANIA",
                    Sekcje = listaSekcji.ToArray()
                };
            }
            finally
            {
                // This runs on every exit, including early returns and exceptions, so the unpacked
                // files never outlive the call.
                if (!string.IsNullOrEmpty(katalogTymczasowy) &&
                    Directory.Exists(katalogTymczasowy))
                {
                    Directory.Delete(katalogTymczasowy, true);
                }
            }
        }

        /// <summary>
        /// Procedura weryfikuje integralność archiwum 
        /// </summary>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <param name="katalog">Katalog do którego zostanie rozpakowane archiwum</param>
        /// <returns>Raport różnic jeśli wystąpiły jakieś błędy podczas rozpakowywania</returns>
        public static SekcjaRaportu Rozpakuj(string lokalizacjaArchiwumZipPaczkiZawiadomienia, string katalog)
        {
            try
            {
                // test poprawności archiwum i fizyczne rozpakowanie plików do wskazanego katalogu
                ZipFile.ExtractToDirectory(lokalizacjaArchiwumZipPaczkiZawiadomienia, katalog);
            }
            catch (InvalidDataException)
            {
                return new SekcjaRaportu
                {
                    Nazwa = "Rozpakowanie pliku zawiadomienia",
                    ListaKomunikatow = new[]
                    {
                        new Komunikat
                        {
                            TypKomunikatu = ETypKomunikatu.Krytyczny,
                            Tresc = "Wadliwy plik zawiadomienia"
                        }
                    }
                };
            }

            return null;
        }

        /// <summary>
        /// Procedura wczytuje obiekt zawierający informacje z pliku Naglowek.xml
        /// </summary>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <returns>Obiekt zawierający informacje z pliku Naglowek.xml</returns>
        public static NaglowekZawiadomienia PobierzNaglowekZawiadomienia(string lokalizacjaArchiwumZipPaczkiZawiadomienia)
        {
            string katalogTymczasowy = null;
            try
            {
                // sprawdzenie poprawności parametrów wywołania:
                //      lokalizacjaArchiwumZipPaczkiZawiadomienia - lokalizacja istnieje
                if (string.IsNullOrEmpty(lokalizacjaArchiwumZipPaczkiZawiadomienia))
                {
                    throw new ArgumentException("Brak lokalizacji archiwum ZIP paczki zawiadomienia.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
                }
                if (!File.Exists(lokalizacjaArchiwumZipPaczkiZawiadomienia))
                {
                    throw new ArgumentException("Plik z archiwum ZIP nie istnieje.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
                }

                katalogTymczasowy = LokalizacjaAplikacji.ZwrocKatalogTymczasowy();
                // Unlike Rozpakuj, a corrupt archive here throws instead of being reported.
                ZipFile.ExtractToDirectory(lokalizacjaArchiwumZipPaczkiZawiadomienia, katalogTymczasowy);

                string lokalizacjaPlikuNaglowka = Path.Combine(katalogTymczasowy, "Naglowek.xml");
                if (!File.Exists(lokalizacjaPlikuNaglowka))
                {
                    throw new Exception("Plik nagłówka zawiadomienia nie istnieje.");
                }

                return NaglowekZawiadomienia.WczytajNaglowekZPlikuXml(lokalizacjaPlikuNaglowka);
            }
            finally
            {
                if (!string.IsNullOrEmpty(katalogTymczasowy) &&
                    Directory.Exists(katalogTymczasowy))
                {
                    Directory.Delete(katalogTymczasowy, true);
                }
            }
        }
         
        /// <summary>
        /// Weryfikuje integralność paczki zawiadomienia, tj. stwierdza, czy każdy plik z paczki został uwzględniony w pliku Naglowek.xml
        /// </summary>
        /// <param name="naglowekZawiadomienia">Obiekt z informacjami z pliku Naglowek.xml</param>
        /// <param name="tymczasowaLokalizacjaPaczki">Lokalizacja z istniejąją plikami paczki w celu wykonania weryfikacji</param>
        public static SekcjaRaportu WeryfikacjaIntegralnosciPaczkiZawiadomienia(NaglowekZawiadomienia naglowekZawiadomienia, string tymczasowaLokalizacjaPaczki)
        {
            List<Komunikat> listaKomunikatow = new List<Komunikat>();
            DirectoryInfo informacjeOTymczasoweLokalizacjaPaczki = new DirectoryInfo(tymczasowaLokalizacjaPaczki);

            // Subdirectories never pass, since the package is meant to be flat, so each one is
            // reported as an integrity warning. These warnings are not errors, so the caller goes
            // on to schema validation.
            listaKomunikatow.AddRange(informacjeOTymczasoweLokalizacjaPaczki.GetDirectories().Select(informacjeOPodkatalogu => new Komunikat {Tresc = string.Format("Nadmiarowy katalog [{0}].", informacjeOPodkatalogu.Name), TypKomunikatu = ETypKomunikatu.Ostrzezenie}));
            // A file is surplus when it is neither Naglowek.xml nor named in the header's file
            // list. Names are compared ignoring case, so "plik.gml" matches an entry "PLIK.GML".
            // The header itself is never listed, so it is excluded here.
            listaKomunikatow.AddRange(informacjeOTymczasoweLokalizacjaPaczki.GetFiles()
                .Where(informacjeOPliku => !informacjeOPliku.Name.Equals("Naglowek.xml", StringComparison.InvariantCultureIgnoreCase)) // z wyłączeniem pliku Naglowek.xml 
                .Where(informacjeOPliku => !naglowekZawiadomienia.WykazPlikowZawiadomienia.Any(pozycjaWykazuPlikow => pozycjaWykazuPlikow.NazwaPliku.Equals(informacjeOPliku.Name, StringComparison.InvariantCultureIgnoreCase)))
                .Select(informacjeOPliku => new Komunikat { Tresc = string.Format("Nadmiarowy plik [{0}].", informacjeOPliku.Name), TypKomunikatu = ETypKomunikatu.Ostrzezenie }));

            return listaKomunikatow.Count == 0 ? null : new SekcjaRaportu {Nazwa = "Weryfikacja integralności paczki zawiadomienia",ListaKomunikatow = listaKomunikatow.ToArray()};
        }

        /// <summary>
        /// Procedura sprawdza informacje archiwalne zawarte w paczce zawiadomienia.
        /// </summary>
        /// <param name="lokalizacjaPlikuZawiadomienia">Lokalizacja pliku zawiadomienia na dysku</param>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <returns>Sekcja raportu różnic zaiwerającej informacje archiwalne</returns>
        public static SekcjaRaportu WalidujPlik(string lokalizacjaPlikuZawiadomienia, ETypZawiadomienia typZawiadomienia)
        {
            return WalidujPlik(lokalizacjaPlikuZawiadomienia, typZawiadomienia, null);
        }

        /// <summary>
        /// Procedura sprawdza informacje archiwalne zawarte w paczce zawiadomienia.
        /// </summary>
        /// <param name="lokalizacjaPlikuZawiadomienia">Lokalizacja pliku zawiadomienia na dysku</param>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <param name="parametry">Parametr określający czy wymagane jest uruchomienie się procedury wychwytywania błędów w pliku EGB z BDOT</param>
        /// <returns>Sekcja raportu różnic zaiwerającej informacje archiwalne</returns>
        public static SekcjaRaportu WalidujPlik(string lokalizacjaPlikuZawiadomienia, ETypZawiadomienia typZawiadomienia, ParametryPreprocessing parametry)
        {
            // These types have no content file to validate, so null means no findings. EGiB is not
            // in this list, unlike in PominSprawdzanie: it skips the key check but still gets
            // schema validation.
            if (typZawiadomienia == ETypZawiadomienia.Ant ||
                typZawiadomienia == ETypZawiadomienia.AntSNP ||
                typZawiadomienia == ETypZawiadomienia.Anz ||
                typZawiadomienia == ETypZawiadomienia.AnuWART ||
                typZawiadomienia == ETypZawiadomienia.AnuDZIEL ||
                typZawiadomienia == ETypZawiadomienia.AnuSNP)
            {
                return null;
            }
            // sprawdzenie poprawności parametrów wywołania:
            //      lokalizacjaPlikuZawiadomienia - lokalizacja istnieje
            if (string.IsNullOrEmpty(lokalizacjaPlikuZawiadomienia))
            {
                throw new ArgumentException("Brak lokalizacji pliku zawiadomienia.", "lokalizacjaPlikuZawiadomienia");
            }
            if (!File.Exists(lokalizacjaPlikuZawiadomienia))
            {
                throw new ArgumentException("Plik zawiadomienia nie istnieje.", "lokalizacjaPlikuZawiadomienia");
            }

            IGmlPreprocessing gmlPreprocessing = null;
            if (parametry != null)
            {
                gmlPreprocessing = new GmlPreprocessing(parametry);
                // From here on, the path points to the preprocessed output, not the caller's file.
                // Error line numbers in messages refer to that output.
                lokalizacjaPlikuZawiadomienia = gmlPreprocessing.Uruchom(lokalizacjaPlikuZawiadomienia);
            }
            
            List<Komunikat> listaKomunikatow = new List<Komunikat>();
            string schematAplikacyjny = WyznaczLokalizacjeSchematuAplikacyjego(typZawiadomienia);
            if (schematAplikacyjny == null)
            {
                // nieznany typ zawiadomienia
                return new SekcjaRaportu
                {
                    Nazwa = "Walidacja pliku z treścią zawiadomienia",
                    ListaKomunikatow = new[]
                    {
                        new Komunikat()
                        {
                            Tresc = "Nieokreślona lokalizacja schematu aplikacyjnego zawiadomienia.",
                            TypKomunikatu = ETypKomunikatu.Krytyczny
                        }
                    }
                };
            }

            WalidatorXml walidator = new WalidatorXml(lokalizacjaPlikuZawiadomienia, new[] { schematAplikacyjny });
            // The address mapping must be set before Waliduj so that schema references resolve
            // through the validator's mappings.
            RozwiazywanieAdresow.UstawMapowanie(walidator.Mapowania);
            walidator.Waliduj();

            if (walidator.Bledy.Count == 0)
            {
                return null;
            }

            listaKomunikatow.AddRange(walidator.Bledy.Select(blad =>
            {
                Komunikat komunikat = new Komunikat();
                // The object identifier is joined as namespace:localId:version, with the version
                // in the sortable "s" date-time format.
                komunikat.Tresc = string.Format("Lokalizacja zdarzenia:[{0}.{1}], identyfikator obiektu {2}, rezultat: {3}", blad.NumerLinii, blad.PozycjaWLinii, string.Format("{0}:{1}:{2:s}", blad.PrzestrzenNazw, blad.LokalnyId, blad.IdWersji), blad.Blad);
                komunikat.TypKomunikatu = blad.Typ == TypBleduXml.Ostrzezenie ? ETypKomunikatu.Ostrzezenie : ETypKomunikatu.Krytyczny;
                return komunikat;
            }));

            // The preprocessing object is disposed only on this path. The early return above,
            // taken when there are no errors, leaves it undisposed.
            if (gmlPreprocessing != null)
            {
                gmlPreprocessing.Dispose();
            }

            return new SekcjaRaportu
            {
                Nazwa = "Walidacja pliku z treścią zawiadomienia",
                ListaKomunikatow = listaKomunikatow.ToArray()
            };
        }

        /// <summary>
        /// Procedura wyznacza lokalizację pliku aplikacyjnego właściwego dla danego typu zawiadomienia.
        /// </summary>
        /// <param name="typZawiadomienia">Typ zawiadomienia</param>
        /// <returns>Lokalizacja pliku aplikacyjnego</returns>
        private static string WyznaczLokalizacjeSchematuAplikacyjego(ETypZawiadomienia typZawiadomienia)
        {
            string katalogSchematow = LokalizacjaAplikacji.ZwrocPodkatalogAplikacji("xsd");
            switch (typZawiadomienia)
            {
                case ETypZawiadomienia.Anr:
                case ETypZawiadomienia.AnrSNA:
                case ETypZawiadomienia.AnrZ:
                case ETypZawiadomienia.AnrDZIEL:
                case ETypZawiadomienia.AnrWART:
                    // The file name comes from the enum name, so AnrZ gives
                    // "ZawiadomienieAnrZ.xsd". Renaming an enum member changes which schema file
                    // is looked up.
                    return Path.Combine(katalogSchematow, string.Format("Zawiadomienie{0}.xsd", typZawiadomienia));
                case ETypZawiadomienia.Egib2Jallania:
                // The client (001) validates its EGiB change files sent to NKW and OP against the same schema;
                // the broker (stubs/BrokerZawiadomien) checks those EGiB receives from JALLANIA and NKW with it.
                case ETypZawiadomienia.Egib2Nkw:
                case ETypZawiadomienia.Egib2Op:
                case ETypZawiadomienia.Jallania2Egib:
                case ETypZawiadomienia.Nkw2Egib:
                    {
                        // EGB_EGiB.xsd is preferred, and EGB_OgolnyObiekt.xsd in the same folder
                        // is the fallback. The fallback's existence is not checked.
                        string schematAplikacyjny = Path.Combine(katalogSchematow, "EGB_NRestr", "EGB_EGiB.xsd");
                        if (!File.Exists(schematAplikacyjny))
                        {
                            schematAplikacyjny = Path.Combine(katalogSchematow, "EGB_NRestr", "EGB_OgolnyObiekt.xsd");
                        }
                        return schematAplikacyjny;
                    }
                case ETypZawiadomienia.ERCiWN:
                    {
                        string schematAplikacyjny = Path.Combine(katalogSchematow, "EGiB", "EGB_EGiB.xsd");
                        if (!File.Exists(schematAplikacyjny))
                        {
                            schematAplikacyjny = Path.Combine(katalogSchematow, "EGiB", "EGB_OgolnyObiekt.xsd");
                        }
                        return schematAplikacyjny;
                    }
                case ETypZawiadomienia.Rciwn2Jallania:
                    {
                        return Path.Combine(katalogSchematow, "EGiB", "RCW_RCiWN.xsd");
                    }
                default:
                    // Null tells WalidujPlik the type has no schema, which it reports as a Blad.
                    return null;
            }
        }

        /// <summary>
        /// Procedura stara się wygenerować prawidłową paczkę zawiadomienia.
        /// </summary>
        /// <param name="naglowekZawiadomienia">Obiekt zawierający informacje, którę mają zostać serializowane do pliku Naglowek.xml</param>
        /// <param name="certyfikat">Certyfikat użyty do podpisania</param>
        /// <param name="lokalizacjaArchiwumZipPaczkiZawiadomienia">Lokalizacja archiwum ZIP z paczką zawiadomienia</param>
        /// <exception cref="ArgumentException">Gdy lokalizacja wskazuje na istniejący plik</exception>
        public static void GenerujPaczkeZawiadomienia(NaglowekZawiadomienia naglowekZawiadomienia, System.Security.Cryptography.X509Certificates.X509Certificate2 certyfikat, string lokalizacjaArchiwumZipPaczkiZawiadomienia)
        {
            // weryfikacja poprwności parametrów wywołania:
            //      lokalizacjaArchiwumZipPaczkiZawiadomienia - poprawna
            if (string.IsNullOrEmpty(lokalizacjaArchiwumZipPaczkiZawiadomienia))
            {
                throw new ArgumentException("Brak lokalizacji archiwum ZIP paczki zawiadomienia.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
            }

            // Refuses to overwrite, because CreateFromDirectory would fail on an existing file
            // anyway.
            if (File.Exists(lokalizacjaArchiwumZipPaczkiZawiadomienia))
            {
                throw new ArgumentException("Plik z archiwum ZIP już istnieje.", "lokalizacjaArchiwumZipPaczkiZawiadomienia");
            }

            string katalogTymczasowy = null;
            try
            {
                // utworzenie lokalizacji tymczasowej
                katalogTymczasowy = LokalizacjaAplikacji.ZwrocKatalogTymczasowy();
                // The files must be copied and hashed before GenerujDokument. KompletujPaczke
                // fills in the hashes and rewrites names to bare file names, and both end up in
                // the signed header.
                KompletujPaczke(naglowekZawiadomienia, katalogTymczasowy);
                            
                // podpisuje plik Naglowek.xml 
                XmlDocumentEx dokument = naglowekZawiadomienia.GenerujDokument();
                XmlDocumentEx podpisanyDokument = FunkcjePomocnicze.PodpiszDokument(dokument, certyfikat);
                // The signed header is saved next to the copied files, so the archive root holds
                // Naglowek.xml plus every listed file, with no base directory.
                podpisanyDokument.Save(Path.Combine(katalogTymczasowy, "Naglowek.xml"));

                // utworzenie paczki zawiadomienia z plików w lokalizacji tymczasowej
                ZipFile.CreateFromDirectory(katalogTymczasowy, lokalizacjaArchiwumZipPaczkiZawiadomienia, CompressionLevel.Fastest, false);
            }
            finally
            {
                if (!string.IsNullOrEmpty(katalogTymczasowy) &&
                    Directory.Exists(katalogTymczasowy))
                {
                    Directory.Delete(katalogTymczasowy, true);
                }
            }
        }

        /// <summary>
        /// Procedura dokonuje spakowania plików z jednego do drugiego katalogu.
        /// </summary>
        /// <param name="folderZrodlowy">Folder źródłowy</param>
        /// <param name="plikDocelowy">Folder docelowy</param>
        public static void SpakujPliki(string folderZrodlowy, string plikDocelowy)
        {
            ZipFile.CreateFromDirectory(folderZrodlowy, plikDocelowy, CompressionLevel.Fastest, false);
        }

        /// <summary>
        /// Procedura pomocnicza służąca do skompletowania całej paczki zawiadomienia.
        /// </summary>
        /// <param name="naglowekZawiadomienia">Obiekt z informacjami o zawiadomieniu</param>
        /// <param name="tymczasowaLokalizacjaPaczki">Lokalizacja w katalogu tymczasowym</param>
        private static void KompletujPaczke(NaglowekZawiadomienia naglowekZawiadomienia, string tymczasowaLokalizacjaPaczki)
        {
            // przegląda listę plików pod katem przypisań
            foreach (PozycjaWykazuPlikow pozycjaWykazuPlikow in naglowekZawiadomienia.WykazPlikowZawiadomienia)
            {
                // tworzy skróty plików
                pozycjaWykazuPlikow.GenerujSkrotPliku();

                // zapisuje pliki do katalogu docelowego
                string nazwaPliku = Path.GetFileName(pozycjaWykazuPlikow.NazwaPliku);
                // Path.GetFileName returns null only for a null path, so an entry without a name
                // is skipped without being copied.
                if (nazwaPliku != null)
                {
                    // File.Copy does not overwrite, so two entries with the same file name from
                    // different folders throw here.
                    File.Copy(pozycjaWykazuPlikow.NazwaPliku, Path.Combine(tymczasowaLokalizacjaPaczki, nazwaPliku));
                    // The entry keeps only the bare name after copying, matching how the
                    // verification side looks files up in the unpacked folder.
                    pozycjaWykazuPlikow.NazwaPliku = nazwaPliku;
                }
            }
        }
    }
}
