/*
 * Chooses the integrity-verification adapter for the GUI. When the BrakUslugi application setting
 * exists, a nested stub answers every call with fixed in-memory data; otherwise the WCF-backed
 * adapter is used. The stub keeps no state between calls and ignores most of its inputs. It
 * returns three orders covering three statuses, echoes requested order ids as finished orders, and
 * builds one sample report containing negative, positive and error results, so screens can be
 * exercised without the service.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Integralnosc
{
    public static class FabrykaAdapteraWeryfikacjiIntegralnosci
    {
        /// <summary>
        /// Returns a new adapter on each call; no instance is cached here, so callers do not share
        /// one adapter object.
        /// </summary>
        public static IAdapterWeryfikacjiIntegralnosci UtworzAdapter()
        {
            // Only the presence of the key matters: any value, including "false", selects the
            // stub, and the real service is used only when the key is absent.
            if (ConfigurationManager.AppSettings["BrakUslugi"] != null)
                return new Pusty();

            // Without the key, the adapter talks to the real service through
            // AdapterWcfWeryfikacjiIntegralnosci.
            return new AdapterWcfWeryfikacjiIntegralnosci();
        }

        #region Pusty
        /// <summary>
        /// Stub adapter with no network access, no login check and no stored orders; each method
        /// builds its answer from literals on every call, so callers get new objects each time.
        /// </summary>
        private class Pusty : IAdapterWeryfikacjiIntegralnosci
        {
            /// <summary>
            /// One file type is shared by all stub orders, picked from TypPliku.Wszystkie by Id. If
            /// no entry matches, First throws while the class initializes, and every later use of
            /// the stub fails with TypeInitializationException.
            /// </summary>
            private static readonly TypPliku TypPliku = TypPliku.Wszystkie.First(e => e.Id == "egib_i");

            /// <summary>
            /// Accepts any login and password, including null, without checking them.
            /// </summary>
            public void Zaloguj(string login, string haslo) { }

            /// <summary>
            /// Both dates are ignored, so any range, even one where dataOd is after dataDo, yields
            /// the same three orders.
            /// </summary>
            public List<ZlecenieWeryfikacjiIntegralnosci> WyszukajZlecenia(DateTime dataOd, DateTime dataDo)
            {
                return new List<ZlecenieWeryfikacjiIntegralnosci>
                           {
                               new ZlecenieWeryfikacjiIntegralnosci
                                   {
                                       // The three orders differ only in their number and status:
                                       // one is queued, one is in progress and one is finished.
                                       Id = "Identyfikator 1",
                                       NazwaPliku = "Nazwa pliku 1",
                                       TypPliku = TypPliku,
                                       Status = StatusWeryfikacjiIntegralnosci.WKolejceDoWeryfikacji
                                   },
                               new ZlecenieWeryfikacjiIntegralnosci
                                   {
                                       Id = "Identyfikator 2",
                                       NazwaPliku = "Nazwa pliku 2",
                                       TypPliku = TypPliku,
                                       Status = StatusWeryfikacjiIntegralnosci.PodczasWeryfikacji
                                   },
                               new ZlecenieWeryfikacjiIntegralnosci
                                   {
                                       Id = "Identyfikator 3",
                                       NazwaPliku = "Nazwa pliku 3",
                                       TypPliku = TypPliku,
                                       Status = StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona
                                   }
                           };
            }

            /// <summary>
            /// Neither the file nor its compressed content is read, and null arguments are
            /// accepted.
            /// </summary>
            public string ZlecWeryfikacje(Plik plik, byte[] skompresowanaTrescPliku)
            {
                // Every submission gets the same id; a follow-up DajZlecenie or DajRaport with it
                // still answers, because those methods echo or ignore the id.
                return "ID";
            }

            /// <summary>
            /// Echoes idZlecenia back as the order's Id, so whatever id the caller asks for appears
            /// to exist and to be finished.
            /// </summary>
            public ZlecenieWeryfikacjiIntegralnosci DajZlecenie(string idZlecenia)
            {
                // DataZlecenia comes from DateTime.Now, so two calls for the same id return
                // different timestamps.
                return new ZlecenieWeryfikacjiIntegralnosci
                           {
                               Id = idZlecenia,
                               NazwaPliku = "Nazwa pliku",
                               TypPliku = TypPliku,
                               Status = StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona,
                               DataZlecenia = DateTime.Now
                           };
            }

            /// <summary>
            /// idZlecenia is not used, and every order gets the same report with two controls; the
            /// second control has only a Nazwa and no Wyniki set.
            /// </summary>
            public RaportWeryfikacjiIntegralnosci DajRaport(string idZlecenia)
            {
                return new RaportWeryfikacjiIntegralnosci
                           {
                               Tytul = "Raport weryfikacji integralności",
                               Kontrole = new List<KontrolaIntegralnosci>
                                              {
                                                  new KontrolaIntegralnosci
                                                      {
                                                          // The first control has four results: two negative
                                                          // results with listed elements, one positive result
                                                          // without a Fraza, and one error result without
                                                          // elements.
                                                          Nazwa = "Kontrola 1",
                                                          Wyniki = new List<WynikKontroliIntegralnosci>
                                                                       {
                                                                           new WynikKontroliIntegralnosci
                                                                               {
                                                                                   // Tabela 1 sets the repository-version flag to true
                                                                                   // and gives only one of its two elements an
                                                                                   // OstatniaWersjaObiektuWRepozytorium value, so both
                                                                                   // the set and the unset case appear under the flag.
                                                                                   RodzajObiektu = "Tabela 1",
                                                                                   Wynik = EWynikKontroliWeryfikacjiIntegralnosci.Negatywny,
                                                                                   Fraza = "Kontrola zakończyła się wynikiem negatywnym",
                                                                                   TypWeryfikacji = TypWeryfikacji.Krytyczna,
                                                                                   CzyKontrolaWypelniaOstatniaWersjeObiektuWRepozytorium = true,
                                                                                   Elementy = new List<ElementWynikuKontroliIntegralnosci>
                                                                                                  {
                                                                                                      new ElementWynikuKontroliIntegralnosci
                                                                                                          {
                                                                                                              // These ids are parsed by IdObiektu.Parsuj on every
                                                                                                              // DajRaport call rather than once, so a parse
                                                                                                              // failure would surface on each call.
                                                                                                              Obiekt = IdObiektu.Parsuj("PN:ob1:2000-01-01T12:00:00")
                                                                                                          },
                                                                                                      new ElementWynikuKontroliIntegralnosci
                                                                                                          {
                                                                                                              Obiekt = IdObiektu.Parsuj("PN:ob2:2000-01-01T13:00:00"),
                                                                                                              OstatniaWersjaObiektuWRepozytorium = new DateTime(2000, 01, 01, 11, 00, 00)
                                                                                                          }
                                                                                                  }
                                                                               },
                                                                           new WynikKontroliIntegralnosci
                                                                               {
                                                                                   RodzajObiektu = "Tabela 2",
                                                                                   Wynik = EWynikKontroliWeryfikacjiIntegralnosci.Negatywny,
                                                                                   Fraza = "Kontrola zakończyła się wynikiem negatywnym",
                                                                                   TypWeryfikacji = TypWeryfikacji.Krytyczna,
                                                                                   CzyKontrolaWypelniaOstatniaWersjeObiektuWRepozytorium = false,
                                                                                   Elementy = new List<ElementWynikuKontroliIntegralnosci>
                                                                                                  {
                                                                                                      new ElementWynikuKontroliIntegralnosci
                                                                                                          {
                                                                                                              // Tabela 2 reuses the first object id string of
                                                                                                              // Tabela 1, but with the flag false and no
                                                                                                              // repository version.
                                                                                                              Obiekt = IdObiektu.Parsuj("PN:ob1:2000-01-01T12:00:00")
                                                                                                          }
                                                                                                  }
                                                                               },
                                                                           new WynikKontroliIntegralnosci
                                                                               {
                                                                                   RodzajObiektu = "Tabela 3",
                                                                                   Wynik = EWynikKontroliWeryfikacjiIntegralnosci.Pozytywny,
                                                                                   TypWeryfikacji = TypWeryfikacji.Krytyczna,
                                                                               },
                                                                           new WynikKontroliIntegralnosci
                                                                               {
                                                                                   RodzajObiektu = "Tabela 4",
                                                                                   Wynik = EWynikKontroliWeryfikacjiIntegralnosci.Blad,
                                                                                   Fraza = "Błąd systemowy",
                                                                                   TypWeryfikacji = TypWeryfikacji.Krytyczna,
                                                                               },
                                                                       }
                                                      },
                                                  new KontrolaIntegralnosci
                                                                {
                                                                    Nazwa = "Kontrola 2 z bardzo długą nazwą"
                                                      }
                                              }
                           };
            }
        }
        #endregion
    }
}
