/*
 * Reads, writes and checks the header of a notification package, which is a folder holding a
 * header file and the files it lists. WczytajNaglowekZPlikuXml builds an instance from the XML
 * file, and GenerujDokument turns an instance back into XML. WeryfikujKonstrukcjeWykazuPlikow
 * compares the file list with the folder contents. The static WalidujPlik, WeryfikujPodpis and
 * WeryfikujZgodnoscKluczaPublicznego check the file itself. Each check returns null when it finds
 * nothing, or a SekcjaRaportu that gathers its messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Xml.XPath;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using JALLANIA.Kontrole.Wspolne;

namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    /// <summary>
    /// Header model: a Metryka, the list of package files, and the raw key information from the
    /// signature.
    /// </summary>
    public class NaglowekZawiadomienia
    {
        public NaglowekZawiadomienia()
        {
            // Starts with an empty list, so the counting and lookups below work before any entries
            // are added.
            WykazPlikowZawiadomienia = new List<PozycjaWykazuPlikow>();
        }

        public Metryka Metryka { get; set; }

        public List<PozycjaWykazuPlikow> WykazPlikowZawiadomienia { get; set; }

        /// <summary>
        /// Holds the inner XML of the first KeyInfo element found anywhere in the loaded file, or
        /// null if there is none.
        /// </summary>
        public string InformacjaOKluczu { get; set; }

        /// <summary>
        /// Builds the header as text with an empty WykazPlikowZawiadomienia element, parses it, and
        /// then appends one parsed fragment per list entry. Metryka must be set first, because its
        /// properties are read without a null check. Key information is not written.
        /// </summary>
        public XDocument GenerujDokument()
        {
            var builder = new StringBuilder();
            builder.Append("<Naglowek xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"http://jallania.gugik.gov.pl/zawiadomienie/NaglowekZawiadomienia.xsd\">");
            builder.AppendFormat("<Metryka><IdentyfikatorZmiany>{0}</IdentyfikatorZmiany><NumerKolejny>{1}</NumerKolejny></Metryka>", this.Metryka.IdentyfikatorZmiany, this.Metryka.NumerKolejny);
            builder.Append("<WykazPlikowZawiadomienia/></Naglowek>");

            // PreserveWhitespace keeps the fragments' whitespace exactly as generated.
            var result = XDocument.Parse(builder.ToString(), LoadOptions.PreserveWhitespace);
            if (result.Root == null)
            {
                return null;
            }

            // Looks up the list element by its unprefixed name, which works because the generated
            // root declares no default namespace.
            var wykazPlikow = result.Root.XPathSelectElement("WykazPlikowZawiadomienia");
            foreach (var pozycjaWykazuPlikow in WykazPlikowZawiadomienia)
            {
                wykazPlikow.Add(XElement.Parse(pozycjaWykazuPlikow.GenerujFragmentXml(), LoadOptions.PreserveWhitespace));
            }

            return result;
        }

        /// <summary>
        /// Checks the file list against content rules and against the files in the package folder.
        /// All problems go into one section, and the method returns null only when there are none.
        /// </summary>
        public SekcjaRaportu WeryfikujKonstrukcjeWykazuPlikow(string lokalizacjaPaczkiZawiadomienia, Definicje.Zawiadomienie.ETypZawiadomienia typZawiadomienia)
        {
            var komunikaty = new List<Komunikat>();

            // The three counts drive the rules below; for example, a list of two
            // DokumentZawiadomienia entries and one Wyrys gives liczbaTresci = 2, which yields one
            // critical message.
            var liczbaWypisow = this.WykazPlikowZawiadomienia.Count(pozycjaWykazuPlikow => pozycjaWykazuPlikow.RodzajPliku.Equals(RodzajPliku.Wypis));
            var liczbaWyrysow = this.WykazPlikowZawiadomienia.Count(pozycjaWykazuPlikow => pozycjaWykazuPlikow.RodzajPliku.Equals(RodzajPliku.Wyrys));
            var liczbaTresci = this.WykazPlikowZawiadomienia.Count(pozycjaWykazuPlikow => pozycjaWykazuPlikow.RodzajPliku.Equals(RodzajPliku.DokumentZawiadomienia));

            // Exactly one content document is required for every notification type.
            if (liczbaTresci != 1)
            {
                komunikaty.Add(new Komunikat
                {
                    Tresc = string.Format("Liczba dokumentów z treścią zawiadomienia różna jest od '1' [{0}]", liczbaTresci),
                    TypKomunikatu = ETypKomunikatu.Krytyczny
                });
            }

            // For Egib2Nkw at least one Wypis is required and Wyrys entries are not counted. For
            // any other type, Wypis or Wyrys entries produce only warnings.
            if (typZawiadomienia == Definicje.Zawiadomienie.ETypZawiadomienia.Egib2Nkw)
            {
                if (liczbaWypisow < 1)
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = string.Format("Zawiadomienie Egib2Nkw zawierać musi przynajmniej jeden wypis [{0}]", liczbaWypisow),
                        TypKomunikatu = ETypKomunikatu.Krytyczny
                    });
                }
            }
            else
            {
                if (liczbaWypisow > 0)
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = string.Format("Zawiadomienie typu {0} nie może zawierać wypisów [{1}]", typZawiadomienia, liczbaWypisow),
                        TypKomunikatu = ETypKomunikatu.Ostrzezenie
                    });
                }

                if (liczbaWyrysow > 0)
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = string.Format("Zawiadomienie typu {0} nie może zawierać wyrysów [{1}]", typZawiadomienia, liczbaWyrysow),
                        TypKomunikatu = ETypKomunikatu.Ostrzezenie
                    });
                }
            }

            // Each listed name is resolved relative to the package folder, and any name without a
            // file yields a critical message.
            foreach (var pozycjaWykazuPlikow in this.WykazPlikowZawiadomienia)
            {
                if (!File.Exists(Path.Combine(lokalizacjaPaczkiZawiadomienia, pozycjaWykazuPlikow.NazwaPliku)))
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = string.Format("Składnik zawiadomienia [{0}] nie istnieje", pozycjaWykazuPlikow.NazwaPliku),
                        TypKomunikatu = ETypKomunikatu.Krytyczny
                    });
                }
            }

            // Directory.GetFiles lists only the top level of the folder. Any file there other than
            // Naglowek.xml that matches no list entry, ignoring case, counts as surplus.
            foreach (var innyPlik in Directory.GetFiles(lokalizacjaPaczkiZawiadomienia))
            {
                var nazwaPliku = Path.GetFileName(innyPlik);
                if (!nazwaPliku.Equals("Naglowek.xml", StringComparison.InvariantCultureIgnoreCase) && !this.WykazPlikowZawiadomienia.Any(poz => poz.NazwaPliku.Equals(nazwaPliku, StringComparison.InvariantCultureIgnoreCase)))
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = string.Format("Nadmiarowy plik [{0}]", nazwaPliku),
                        TypKomunikatu = ETypKomunikatu.Krytyczny
                    });
                }
            }

            if (komunikaty.Count == 0)
            {
                return null;
            }

            return new SekcjaRaportu
            {
                Nazwa = "Weryfikacja konstrukcji paczki zawiadomienia",
                ListaKomunikatow = komunikaty.ToArray()
            };
        }

        /// <summary>
        /// Returns the name of the first DokumentZawiadomienia entry; First throws
        /// InvalidOperationException when the list has no such entry.
        /// </summary>
        public string ZwrocNazweDokumentuZawiadomienia()
        {
            return this.WykazPlikowZawiadomienia.Where(pozycjaWykazuPlikow => pozycjaWykazuPlikow.RodzajPliku.Equals(RodzajPliku.DokumentZawiadomienia)).Select(pozycjaWykazuPlikow => pozycjaWykazuPlikow.NazwaPliku).First();
        }

        /// <summary>
        /// Validates the header file against NaglowekZawiadomienia.xsd from the application's xsd
        /// subfolder. A missing path or file yields a single critical message, and validation is
        /// not attempted.
        /// </summary>
        public static SekcjaRaportu WalidujPlik(string lokalizacjaPlikuNaglowkaZawiadomienia)
        {
            var komunikaty = new List<Komunikat>();

            if (string.IsNullOrEmpty(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                komunikaty.Add(new Komunikat
                {
                    Tresc = "Brak lokalizacji pliku nagłówka zawiadomienia.",
                    TypKomunikatu = ETypKomunikatu.Krytyczny
                });
            }
            else if (!File.Exists(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                komunikaty.Add(new Komunikat
                {
                    Tresc = "Lokalizacja pliku nagłówka zawiadomienia nie istnieje.",
                    TypKomunikatu = ETypKomunikatu.Krytyczny
                });
            }
            else
            {
                var lokalizacjaXsd = ObiektyPomocnicze.LokalizacjaAplikacji.ZwrocPodkatalogAplikacji("xsd", "NaglowekZawiadomienia.xsd");
                var walidator = new WalidatorXml(lokalizacjaPlikuNaglowkaZawiadomienia, new[] { lokalizacjaXsd });

                // The validator's mappings are registered before Waliduj runs, so that schema
                // references resolve while validating.
                RozwiazywanieAdresow.UstawMapowanie(walidator.Mapowania);

                walidator.Waliduj();
                if (walidator.Bledy.Count == 0)
                {
                    return null;
                }

                // Each validator error becomes one message with its line.position and a
                // namespace:localId:version identifier. Errors of type Ostrzezenie become
                // warnings; every other type becomes critical.
                komunikaty.AddRange(walidator.Bledy.Select(blad => new Komunikat
                {
                    Tresc = string.Format("Lokalizacja zdarzenia:[{0}.{1}], identyfikator obiektu {2}, rezultat: {3}", blad.NumerLinii, blad.PozycjaWLinii, string.Format("{0}:{1}:{2:s}", blad.PrzestrzenNazw, blad.LokalnyId, blad.IdWersji), blad.Blad),
                    TypKomunikatu = blad.Typ == TypBleduXml.Ostrzezenie ? ETypKomunikatu.Ostrzezenie : ETypKomunikatu.Krytyczny
                }));
            }

            if (komunikaty.Count == 0)
            {
                return null;
            }

            return new SekcjaRaportu
            {
                Nazwa = "Walidacja pliku nagłówka zawiadomienia",
                ListaKomunikatow = komunikaty.ToArray()
            };
        }

        /// <summary>
        /// Runs the same path checks as WalidujPlik, then delegates signature checking to
        /// FunkcjePomocnicze. Item1 of the result is the pass flag, and Item2 is appended as the
        /// reason when it fails.
        /// </summary>
        public static SekcjaRaportu WeryfikujPodpis(string lokalizacjaPlikuNaglowkaZawiadomienia)
        {
            var komunikaty = new List<Komunikat>();

            if (string.IsNullOrEmpty(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                komunikaty.Add(new Komunikat
                {
                    Tresc = "Brak lokalizacji pliku nagłówka zawiadomienia.",
                    TypKomunikatu = ETypKomunikatu.Krytyczny
                });
            }
            else if (!File.Exists(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                komunikaty.Add(new Komunikat
                {
                    Tresc = "Lokalizacja pliku nagłówka zawiadomienia nie istnieje.",
                    TypKomunikatu = ETypKomunikatu.Krytyczny
                });
            }
            else
            {
                var wynikWeryfikacji = FunkcjePomocnicze.WeryfikujPodpis(lokalizacjaPlikuNaglowkaZawiadomienia);
                if (!wynikWeryfikacji.Item1)
                {
                    komunikaty.Add(new Komunikat
                    {
                        Tresc = "Negatywny wynik weryfikacji podpisu. " + wynikWeryfikacji.Item2,
                        TypKomunikatu = ETypKomunikatu.Krytyczny
                    });
                }
            }

            if (komunikaty.Count == 0)
            {
                return null;
            }

            return new SekcjaRaportu
            {
                Nazwa = "Weryfikacja podpisu pliku nagłówka zawiadomienia",
                ListaKomunikatow = komunikaty.ToArray()
            };
        }

        /// <summary>
        /// Returns null as soon as any accepted Base64 certificate matches the given key
        /// information. A null list skips the check and also returns null, while an empty list
        /// falls through to the critical message.
        /// </summary>
        public static SekcjaRaportu WeryfikujZgodnoscKluczaPublicznego(string informacjeOKluczu, string[] listaAkceptowalnychKluczyPublicznych)
        {
            if (listaAkceptowalnychKluczyPublicznych == null)
            {
                return null;
            }

            foreach (var klucz in listaAkceptowalnychKluczyPublicznych)
            {
                var kluczPublicznyCertyfikatu = ObiektyPomocnicze.KluczPublicznyCertyfikatu.UtworzNaPodstawieCertyfikatuWPostaciBase64(klucz);
                if (kluczPublicznyCertyfikatu.WalidujZgodnoscNaPostawieInformacjiOKluczu(informacjeOKluczu))
                {
                    return null;
                }
            }

            var komunikaty = new List<Komunikat>();
            komunikaty.Add(new Komunikat
            {
                Tresc = "W systemie JALLANIA nie znaleziono klucza publicznego certyfikatu, którym został podpisany plik nagłówkowy zawiadomienia.",
                TypKomunikatu = ETypKomunikatu.Krytyczny
            });

            return new SekcjaRaportu
            {
                Nazwa = "Weryfikacja zgodności klucza publicznego",
                ListaKomunikatow = komunikaty.ToArray()
            };
        }

        /// <summary>
        /// Parses the header file into a new instance, throwing instead of reporting.
        /// ArgumentException is thrown for a missing path or file, and Exception for a missing or
        /// wrongly named root.
        /// </summary>
        public static NaglowekZawiadomienia WczytajNaglowekZPlikuXml(string lokalizacjaPlikuNaglowkaZawiadomienia)
        {
            if (string.IsNullOrEmpty(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                throw new ArgumentException("Brak lokalizacji pliku nagłówka zawiadomienia.", "lokalizacjaPlikuNaglowkaZawiadomienia");
            }
            if (!File.Exists(lokalizacjaPlikuNaglowkaZawiadomienia))
            {
                throw new ArgumentException("Lokalizacja pliku nagłówka zawiadomienia nie istnieje.", "lokalizacjaPlikuNaglowkaZawiadomienia");
            }

            var xml = XDocument.Load(lokalizacjaPlikuNaglowkaZawiadomienia);
            if (xml.Root == null)
            {
                throw new Exception("Brak głównego elementu pliku nagłówka zawiadomienia.");
            }
            // Only the local name is compared, so a root named Naglowek in any namespace is
            // accepted.
            if (!xml.Root.Name.LocalName.Equals("Naglowek"))
            {
                throw new Exception(string.Format("Niewłaściwa nazwa głównego elementu nagłówka zawiadomienia [{0}].", xml.Root.Name.LocalName));
            }

            // Child lookups use unprefixed XPath, so they find only elements in no namespace.
            var naglowek = new NaglowekZawiadomienia
            {
                Metryka = new Metryka
                {
                    IdentyfikatorZmiany = DajWartoscElementu(xml.Root.XPathSelectElement("Metryka/IdentyfikatorZmiany")),
                    NumerKolejny = int.Parse(DajWartoscElementu(xml.Root.XPathSelectElement("Metryka/NumerKolejny")))
                },

                InformacjaOKluczu = DajZawartoscElementu(xml.Root.Descendants().FirstOrDefault(d => d.Name.LocalName == "KeyInfo"))
            };
            {
                // Each PozycjaWykazuPlikow becomes one entry in document order. A missing or
                // unknown RodzajPliku makes the whole load throw.
                var wykazPlikowZawiadomienia = xml.Root.XPathSelectElements("WykazPlikowZawiadomienia/PozycjaWykazuPlikow");
                foreach (var elementPlikuWykazu in wykazPlikowZawiadomienia)
                {
                    naglowek.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow
                    {
                        NazwaPliku = DajWartoscElementu(elementPlikuWykazu.XPathSelectElement("NazwaPliku")),
                        SkrotPliku = DajWartoscElementu(elementPlikuWykazu.XPathSelectElement("SkrotPliku")),
                        RodzajPliku = ZamienWartoscNaRodzajPliku(DajWartoscElementu(elementPlikuWykazu.XPathSelectElement("RodzajPliku")))
                    });
                }
            }

            return naglowek;
        }

        /// <summary>
        /// Returns the markup inside the element without its own tags. MoveToContent places the
        /// reader on the element, and ReadInnerXml then returns its children as text.
        /// </summary>
        private static string DajZawartoscElementu(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            using (var xmlReader = element.CreateReader())
            {
                xmlReader.MoveToContent();

                return xmlReader.ReadInnerXml();
            }
        }

        /// <summary>
        /// Returns null for a missing element. Otherwise it returns the concatenated text of the
        /// element and all its descendants.
        /// </summary>
        private static string DajWartoscElementu(XElement element)
        {
            if (element == null)
            {
                return null;
            }

            return element.Value;
        }

        /// <summary>
        /// Maps the exact text to the enum with case-sensitive matching, so "wypis" throws
        /// ArgumentException just as an empty value does.
        /// </summary>
        private static RodzajPliku ZamienWartoscNaRodzajPliku(string rodzajPliku)
        {
            if (string.IsNullOrEmpty(rodzajPliku))
            {
                throw new ArgumentException("Brak wartości atrybutu.", "rodzajPliku");
            }

            switch (rodzajPliku)
            {
                case "DokumentZawiadomienia":
                    return RodzajPliku.DokumentZawiadomienia;

                case "Wypis":
                    return RodzajPliku.Wypis;

                case "Wyrys":
                    return RodzajPliku.Wyrys;

                default: throw new ArgumentException(string.Format("Nieprawidłowa wartości atrybutu [{0}].", rodzajPliku), "rodzajPliku");
            }
        }
    }
}
