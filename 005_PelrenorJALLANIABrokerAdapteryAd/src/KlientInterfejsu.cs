/*
 * Exposes a remote notification-recipient service in two forms, both calling through Serwis from
 * the base class KlientBazowy. The typed methods implement IAdresatZawiadomien: they pass the
 * request objects through and log a step before and after each call. The convenience methods take
 * and return plain identifier strings or arrays, and they only catch EndpointNotFoundException. On
 * that exception they rethrow it as a general Exception unless CzyZmiennaSrodowiskowaTest reports
 * true, in which case they return the fixed value "PELRENOR". Any call that gets a null response
 * throws, and CzyDziala uses the list call to check that the service answers.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Pelrenor.JALLANIA.Broker.Adaptery.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Emulatory.Emulatory;

namespace Pelrenor.JALLANIA.Broker.Adaptery.AdresatZawiadomien
{
    public class KlientInterfejsu : KlientBazowy<IAdresatZawiadomien>, IAdresatZawiadomien, ITest
    {
        /// <summary>
        /// The static emulator is passed to the base constructor. Static field initializers run
        /// before the first instance is built, so the argument is already set here.
        /// </summary>
        public KlientInterfejsu()
            : base(AdresatZawiadomien)
        {

        }

        /// <summary>
        /// Unlike the interface method of the same name without the 1 suffix, this one returns only
        /// the identifier array, which can still be null if the response carries none. It calls
        /// Serwis directly, so no RejestrujKrok steps are logged.
        /// </summary>
        public IdentyfikatorZawiadomienia[] PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata1()
        {
            try
            {
                var odpowiedz = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata();
                // The exception thrown here is not an EndpointNotFoundException, so the catch
                // below does not swallow it and it reaches the caller even in test mode.
                if (odpowiedz == null)
                {
                    throw new Exception("Odebrano pustą odpowiedź.");
                }
                return odpowiedz.ListaIdentyfikatorowZawiadomien;
            }
            catch (EndpointNotFoundException e)
            {
                // Only a missing endpoint is handled. Other communication faults propagate
                // unchanged, whatever CzyZmiennaSrodowiskowaTest returns.
                if (!CzyZmiennaSrodowiskowaTest())
                {
                    throw new Exception(string.Format("Brak endpointa usługi AdresatZawiadomienia: {0}",
                                                      e.Message));
                }
                // In test mode the result is a one-element array whose system identifier is
                // "PELRENOR". The real list would have no effect on it.
                var identyfikatorZawiadomienia = new IdentyfikatorZawiadomienia
                                                     {
                                                         IdentyfikatorSystemowyZawiadomienia =
                                                             "PELRENOR"
                                                     };
                return new List<IdentyfikatorZawiadomienia> { identyfikatorZawiadomienia }.ToArray();
            }
        }

        /// <summary>
        /// The string identifier is wrapped into a request object. A null raportNiezgodnosci, which
        /// is the default, is copied into the request as null.
        /// </summary>
        public string ZwrocZawiadomienieDoNadawcy(string identyfikatorSystemowyZawiadomienia,
            RaportNiezgodnosci raportNiezgodnosci = null)
        {
            try
            {
                ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi zwrocZawiadomienieDoNadawcyObiektOdpowiedzi = Serwis.ZwrocZawiadomienieDoNadawcy(
                    new ZwrocZawiadomienieDoNadawcyObiektZapytania
                        {
                            IdentyfikatorZawiadomienia =
                                new IdentyfikatorZawiadomienia
                                    {
                                        IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia
                                    },
                            RaportNiezgodnosci = raportNiezgodnosci
                        });
                // A caller sees three outcomes: an exception for a null response, null for a
                // response without an identifier, or the returned identifier string.
                if (zwrocZawiadomienieDoNadawcyObiektOdpowiedzi == null)
                {
                    throw new Exception("Odebrano pustą odpowiedź.");
                }
                if (zwrocZawiadomienieDoNadawcyObiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
                {
                    return null;
                }
                return
                    zwrocZawiadomienieDoNadawcyObiektOdpowiedzi.IdentyfikatorZawiadomienia
                        .IdentyfikatorSystemowyZawiadomienia;
            }
            catch (EndpointNotFoundException e)
            {
                if (!CzyZmiennaSrodowiskowaTest())
                {
                    throw new Exception(string.Format("Brak endpointa usługi ePUAP.Skrytka: {0}", e.Message));
                }

                // The fixed value is returned whatever identifier was passed in, so callers in
                // test mode cannot tell one notification from another by the result.
                return "PELRENOR";
            }
        }

        /// <summary>
        /// This follows the same wrap, check and unwrap steps as ZwrocZawiadomienieDoNadawcy, but
        /// it sends only the identifier and no report.
        /// </summary>
        public string PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(string identyfikatorSystemowyZawiadomienia)
        {
            try
            {
                PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi = Serwis.PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(new PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania
                {
                    IdentyfikatorZawiadomienia =
                        new IdentyfikatorZawiadomienia
                        {
                            IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia
                        }
                });
                if (potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi == null)
                {
                    throw new Exception("Odebrano pustą odpowiedź.");
                }
                // A response without an identifier yields null rather than an exception.
                if (potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
                {
                    return null;
                }
                return potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
            }
            catch (EndpointNotFoundException e)
            {
                if (!CzyZmiennaSrodowiskowaTest())
                {
                    throw new Exception(string.Format("Brak endpointa usługi ePUAP.Skrytka: {0}", e.Message));
                }

                return "PELRENOR";
            }
        }

        /// <summary>
        /// Supplies the base class with the fixed group name through this override.
        /// </summary>
        protected override string DajNazweGrupyUslug()
        {
            return "JALLANIA";
        }

        /// <summary>
        /// Supplies the base class with the fixed interface name.
        /// </summary>
        protected override string DajNazweInterfejsu()
        {
            return "AdresatZawiadomien";
        }

        /// <summary>
        /// Being static, this single emulator instance is shared by every KlientInterfejsu created.
        /// </summary>
        private static EmulatorAdresatZawiadomien AdresatZawiadomien = new EmulatorAdresatZawiadomien();

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata()
        {
            // Because the second step is logged only after Serwis returns, a thrown exception
            // leaves just the first log entry.
            RejestrujKrok("Wywołanie usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata");
            PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi pobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata();
            RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata");
            if (pobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi == null)
            {
                throw new Exception("Odebrano pustą odpowiedź.");
            }
            return pobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi;
        }

        public ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi ZwrocZawiadomienieDoNadawcy(ZwrocZawiadomienieDoNadawcyObiektZapytania zwrocZawiadomienieDoNadawcyObiektZapytania)
        {

            // The identifier is read from the request before the call. A null request or null
            // IdentyfikatorZawiadomienia therefore throws NullReferenceException before anything
            // is sent.
            RejestrujKrok("Wywołanie usługi ZwrocZawiadomienieDoNadawcy, identyfikator zawiadomienia: [{0}]", zwrocZawiadomienieDoNadawcyObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
            ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi zwrocZawiadomienieDoNadawcyObiektOdpowiedzi = Serwis.ZwrocZawiadomienieDoNadawcy(zwrocZawiadomienieDoNadawcyObiektZapytania);
            RejestrujKrok("Otrzymano odpowiedź z usługi ZwrocZawiadomienieDoNadawcy");

            // The interface methods have no catch, so EndpointNotFoundException from Serwis
            // reaches the caller here, even in test mode.
            if (zwrocZawiadomienieDoNadawcyObiektOdpowiedzi == null)
            {
                throw new Exception("Odebrano pustą odpowiedź.");
            }
            return zwrocZawiadomienieDoNadawcyObiektOdpowiedzi;
        }

        public PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania)
        {
            // As in ZwrocZawiadomienieDoNadawcy, a null request or null identifier fails here,
            // before the service is called.
            RejestrujKrok("Wywołanie usługi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata, identyfikator zawiadomienia: [{0}]", potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
            PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi = Serwis.PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania);
            RejestrujKrok("Otrzymano odpowiedź z usługi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata");

            if ( potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi == null)
            {
                throw new Exception("Odebrano pustą odpowiedź.");
            }
            return potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi;
        }

        /// <summary>
        /// This method never returns false: it either returns true or lets the exception escape. In
        /// test mode a missing endpoint is swallowed inside the list call, so it still returns
        /// true.
        /// </summary>
        public bool CzyDziala()
        {
            PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata1();
            return true;
        }
    }
}
