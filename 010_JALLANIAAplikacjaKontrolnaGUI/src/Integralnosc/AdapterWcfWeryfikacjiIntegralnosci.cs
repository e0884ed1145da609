/*
 * Turns the application's integrity-verification requests into calls on a WCF client and maps the
 * replies into the GUI's own models. Each public method builds a request inside a delegate handed
 * to Komunikator.Uruchom, stores the mapped reply in a captured local and returns that local, so
 * the result is null if the delegate never ran or stopped before assigning it. Reports are built
 * top-down: UtworzRaport maps sections with UtworzKontrole, each message with UtworzWynik, and
 * each object line with ParsujElementWyniku and IdObiektu.Parsuj. Komunikator and MapowanieNazw
 * are settable, so either can be replaced before use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public class AdapterWcfWeryfikacjiIntegralnosci: IAdapterWeryfikacjiIntegralnosci
    {
        public AdapterWcfWeryfikacjiIntegralnosci()
        {
            // Defaults used unless a caller assigns another communicator or name mapping through
            // the setters.
            Komunikator = new KomunikatorWcfWeryfikacjiIntegralnosci();
            MapowanieNazw = MapowanieNazw.Domyslne;
        }

        public IKomunikatorWcfWeryfikacjiIntegralnosci Komunikator
        { get; set; }

        public MapowanieNazw MapowanieNazw
        { get; set; }


        /// <summary>
        /// Checks the credentials by running a single CzyDziala call; this is the only method here
        /// that uses the Uruchom overload taking a login and password.
        /// </summary>
        public void Zaloguj(string login, string haslo)
        {
            Komunikator.Uruchom(login, haslo, klient => klient.CzyDziala(""));
        }

        /// <summary>
        /// Fetches the orders in the given date range and maps each with UtworzZlecenie, keeping
        /// the server's order.
        /// </summary>
        public List<ZlecenieWeryfikacjiIntegralnosci> WyszukajZlecenia(DateTime dataOd, DateTime dataDo)
        {
            List<ZlecenieWeryfikacjiIntegralnosci> zlecenia = null;

            Komunikator.Uruchom(klient =>
                {
                    var odpowiedz = klient.PobierzInformacjeOZleceniach(
                        new PobierzInformacjeOZleceniachObiektZapytania
                        {
                            DataOd = dataOd,
                            DataDo = dataDo,
                        }
                    );

                    // Select is lazy, so the List constructor runs the mapping; one order with an
                    // unknown status throws there, before zlecenia is assigned.
                    zlecenia = new List<ZlecenieWeryfikacjiIntegralnosci>(
                        odpowiedz.ListaZlecen.Select(UtworzZlecenie)
                        );
                }
            );

            return zlecenia;
        }

        /// <summary>
        /// Sends the already-compressed bytes as PlikZip and names the order after the file name
        /// alone, with the directory dropped by Path.GetFileName.
        /// </summary>
        public string ZlecWeryfikacje(Plik plik, byte[] skompresowanaTrescPliku)
        {
            string idZlecenia = null;

            Komunikator.Uruchom(klient =>
                {
                    var p = new Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.PaczkaZlecenia
                    {
                        PlikZip = skompresowanaTrescPliku,
                    };

                    var zapytanie = new ZlecZadanieWeryfikacjiIntegralnosciZbioruDanychObiektZapytania
                    {
                        NazwaZlecenia = Path.GetFileName(plik.Sciezka),
                        TypZbioruDanych = (
                            (plik.Typ.Id == "egib_r")
                            ? Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.ETypZbioruDanych.Roznicowy
                            : Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.ETypZbioruDanych.Inicjalny),
                        PaczkaZlecenia = p,
                    };

                    var odpowiedz = klient.ZlecZadanieWeryfikacjiIntegralnosciZbioruDanych(zapytanie);
                    // This system identifier is the key DajZlecenie and DajRaport take later.
                    idZlecenia = odpowiedz.IdentyfikatorZlecenia.IdentyfikatorSystemowyZlecenia;
                }
            );

            return idZlecenia;
        }

        /// <summary>
        /// Looks up one order by its system identifier and maps it the same way as
        /// WyszukajZlecenia.
        /// </summary>
        public ZlecenieWeryfikacjiIntegralnosci DajZlecenie(string idZlecenia)
        {
            ZlecenieWeryfikacjiIntegralnosci zlecenie = null;

            Komunikator.Uruchom(klient =>
                {
                    var zapytanie = new PobierzInformacjeOZleceniuObiektZapytania
                    {
                        IdentyfikatorZlecenia = new Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.IdentyfikatorZlecenia
                        {
                            IdentyfikatorSystemowyZlecenia = idZlecenia,
                        },
                    };

                    var odpowiedz = klient.PobierzInformacjeOZleceniu(zapytanie);
                    zlecenie = UtworzZlecenie(odpowiedz.Zlecenie);
                }
            );

            return zlecenie;
        }

        private static ZlecenieWeryfikacjiIntegralnosci UtworzZlecenie(
            Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.Zlecenie zlecenieZewn)
        {
            string idTypuPliku;
            if (zlecenieZewn.TypZbioruDanych == Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.ETypZbioruDanych.Roznicowy)
            {
                idTypuPliku = "egib_r"; // EGiB różnicowy
            }
            else
            {
                idTypuPliku = "egib_i"; // EGiB inicjalny
            }
            // First throws InvalidOperationException if TypPliku.Wszystkie holds no type with this
            // Id.
            var typPliku = TypPliku.Wszystkie.First(e => e.Id == idTypuPliku);

            return new ZlecenieWeryfikacjiIntegralnosci
            {
                Id = zlecenieZewn.IdentyfikatorZlecenia.IdentyfikatorSystemowyZlecenia,
                NazwaPliku = zlecenieZewn.NazwaZlecenia,
                TypPliku = typPliku,
                Status = DajStatusWeryfikacjiIntegralnosci(zlecenieZewn.StatusZlecenia),
                DataNadaniaStatusu = zlecenieZewn.DataNadaniaStatusu,
                DataZlecenia = zlecenieZewn.DataZlecenia,
            };
        }

        /// <summary>
        /// Maps the three known statuses one to one; any other value throws NotSupportedException.
        /// </summary>
        private static StatusWeryfikacjiIntegralnosci DajStatusWeryfikacjiIntegralnosci(
            Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.EStatusZlecenia statusZewn)
        {
            switch (statusZewn)
            {
                case Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.EStatusZlecenia.WKolejceDoWeryfikacji:
                    return StatusWeryfikacjiIntegralnosci.WKolejceDoWeryfikacji;

                case Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.EStatusZlecenia.PodczasWeryfikacji:
                    return StatusWeryfikacjiIntegralnosci.PodczasWeryfikacji;

                case Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.EStatusZlecenia.WeryfikacjaZakonczona:
                    return StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Fetches the nonconformity report for one order and maps it into the report, control and
        /// result models.
        /// </summary>
        public RaportWeryfikacjiIntegralnosci DajRaport(string idZlecenia)
        {
            RaportWeryfikacjiIntegralnosci raport = null;

            Komunikator.Uruchom(klient =>
                {
                    var zapytanie = new PobierzRaportNiezgodnosciObiektZapytania
                    {
                        IdentyfikatorZlecenia = new Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.Weryfikacja.IdentyfikatorZlecenia
                        {
                            IdentyfikatorSystemowyZlecenia = idZlecenia,
                        },
                    };

                    var odpowiedz = klient.PobierzRaportNiezgodnosci(zapytanie);
                    raport = UtworzRaport(odpowiedz.RaportNiezgodnosci);
                }
            );

            return raport;
        }

        /// <summary>
        /// Instance rather than static because UtworzWynik, reached through UtworzKontrole, needs
        /// MapowanieNazw; sections keep their order as controls.
        /// </summary>
        private RaportWeryfikacjiIntegralnosci UtworzRaport(
            Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.RaportNiezgodnosci raportZewn)
        {
            var raport = new RaportWeryfikacjiIntegralnosci
            {
                Tytul = raportZewn.Tytul,
            };
            raport.Kontrole.AddRange(raportZewn.Sekcje.Select(UtworzKontrole));
            return raport;
        }

        private KontrolaIntegralnosci UtworzKontrole(
            Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.SekcjaRaportu sekcja)
        {
            var kontrola = new KontrolaIntegralnosci
            {
                Nazwa = sekcja.Nazwa,
            };
            kontrola.Wyniki.AddRange(sekcja.ListaKomunikatow.Select(UtworzWynik));
            return kontrola;
        }

        /// <summary>
        /// Reads the message text as lines: the first is the object kind, passed through
        /// MapowanieNazw.DajNazweKlasyGml, the second the phrase, the rest object identifiers. Trim
        /// also removes the '\r' of CRLF line ends, and String.Split returns at least one element,
        /// so fragmenty[0] always exists.
        /// </summary>
        private WynikKontroliIntegralnosci UtworzWynik(
            Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.Komunikat komunikat)
        {
            var fragmenty = (
                from f in komunikat.Tresc.Split('\n')
                select f.Trim()
            ).ToArray();

            var wynik = new WynikKontroliIntegralnosci
            {
                RodzajObiektu = MapowanieNazw.DajNazweKlasyGml(fragmenty[0]),
                Fraza = (fragmenty.Length > 1) ? fragmenty[1] : null,
                Wynik = DajWynik(komunikat.Kod),
                TypWeryfikacji = DajTypWeryfikacji(komunikat.TypKomunikatu),
            };

            // Example: three lines, kind, phrase and "ns:id/x", give one element; the '/' sets the
            // flag below even though "x" is no time, so that element's
            // OstatniaWersjaObiektuWRepozytorium stays null.
            if (fragmenty.Length > 2)
            {
                var elementy = fragmenty.Skip(2);
                foreach (var fragment in elementy)
                {
                    bool ostatniaWersjaObiektuWRepozytorium;
                    var element = ParsujElementWyniku(fragment, out ostatniaWersjaObiektuWRepozytorium);

                    // The flag is only ever raised, so one element with a '/' part marks the whole
                    // result.
                    if (ostatniaWersjaObiektuWRepozytorium)
                    {
                        wynik.CzyKontrolaWypelniaOstatniaWersjeObiektuWRepozytorium = true;
                    }

                    wynik.Elementy.Add(element);
                }
            }

            return wynik;
        }

        /// <summary>
        /// Splits a line on '/': the part before is the object identifier, the part after, if any,
        /// a repository version time. The out flag reports that a second part was present whether
        /// or not it parsed; parts beyond the second are ignored.
        /// </summary>
        private static ElementWynikuKontroliIntegralnosci ParsujElementWyniku(
            string s, out bool czyZawieraOstatniaWersjeObiektuWRepozytorium)
        {
            czyZawieraOstatniaWersjeObiektuWRepozytorium = false;

            var fragmenty = s.Split('/');

            var element = new ElementWynikuKontroliIntegralnosci
            {
                Obiekt = IdObiektu.Parsuj(fragmenty[0]),
            };

            if (fragmenty.Length > 1)
            {
                czyZawieraOstatniaWersjeObiektuWRepozytorium = true;

                DateTime ostatniaWersjaObiektuWRepozytorium;
                if (DateTime.TryParse(fragmenty[1], out ostatniaWersjaObiektuWRepozytorium))
                {
                    element.OstatniaWersjaObiektuWRepozytorium = ostatniaWersjaObiektuWRepozytorium;
                }
            }

            return element;
        }

        /// <summary>
        /// Any code other than the three listed throws ArgumentException whose message includes the
        /// code.
        /// </summary>
        private static EWynikKontroliWeryfikacjiIntegralnosci DajWynik(string kod)
        {
            switch (kod)
            {
                case "000":
                    return EWynikKontroliWeryfikacjiIntegralnosci.Blad;

                case "001":
                    return EWynikKontroliWeryfikacjiIntegralnosci.Pozytywny;

                case "002":
                    return EWynikKontroliWeryfikacjiIntegralnosci.Negatywny;

                default:
                    throw new ArgumentException(
                        String.Format(Resources.Ex_NiepoprawnyKod_Format, kod)
                    );
            }
        }

        /// <summary>
        /// Unlike the other mappers this one never throws: every message type other than
        /// Niekrytyczny and Ostrzezenie, unknown values included, counts as Krytyczna.
        /// </summary>
        private static TypWeryfikacji DajTypWeryfikacji(
            Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.ETypKomunikatu typKomunikatu)
        {
            switch (typKomunikatu)
            {
                case Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.ETypKomunikatu.Niekrytyczny:
                    return TypWeryfikacji.Niekrytyczna;

                case Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport.ETypKomunikatu.Ostrzezenie:
                    return TypWeryfikacji.Ostrzezenie;

                default:
                    return TypWeryfikacji.Krytyczna;
            }
        }
    }
}
