/*
 * Client adapter for the notification sender interface: each service call builds or forwards a
 * request object, passes it to the Serwis member of the base client, and turns a null response
 * into an exception. The typed methods in the second region log a step before and after each call
 * through RejestrujKrok. The string-based helpers in the first region wrap plain arguments into
 * request objects and, where the response has one, unwrap the notification's system identifier
 * string. The three registration helpers go through the logged typed methods, while the other
 * helpers call Serwis directly and record no steps. Every instance is built over one static
 * EmulatorNadawcaZawiadomien that all instances share.
 */
using System;
using Wspolne = Pelrenor.JALLANIA.Broker.Adaptery.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Emulatory.Emulatory;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using System.IO;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;


namespace Pelrenor.JALLANIA.Broker.Adaptery.NadawcaZawiadomien
{
  /// <summary>
  /// Combines the base client, typed by INadawcaZawiadomien, with the interface itself and ITest,
  /// so one object answers the service calls and can also be probed through CzyDziala.
  /// </summary>
  public class KlientInterfejsu : Wspolne.KlientBazowy<Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien.INadawcaZawiadomien>, Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien.INadawcaZawiadomien, Wspolne.ITest
  {
    /// <summary>
    /// Created once when the type is initialised and shared by every instance, so any state this
    /// emulator holds is common to all clients built in the process; it is the only thing the
    /// constructor hands to the base.
    /// </summary>
    private static EmulatorNadawcaZawiadomien NadawcaZawiadomien = new EmulatorNadawcaZawiadomien();


    #region Konstruktory
    /// <summary>
    /// Takes no arguments, so a caller cannot give an instance a different backend; the base always
    /// receives the shared static emulator.
    /// </summary>
    public KlientInterfejsu()
      : base(NadawcaZawiadomien)
    {
    }
    #endregion

    #region Metody uslug pomocnicze
    /// <summary>
    /// Reads a local package file and registers it, returning the notification's system identifier.
    /// Throws if the path does not name an existing file or if the response is null, and returns
    /// null when the response has no identifier. Example: a path to a missing file throws here
    /// before any service call or log step happens.
    /// </summary>
    public string RejestrujZawiadomienie(string tytulZawiadomienia, ETypZawiadomienia typZawiadomienia, string identyfikatorSystemuAdresata, string pelnaSciezkaPaczkiZawiadomienia)
    {
      // File.Exists returns false for a null or empty path and for a directory, so those inputs
      // end in this same exception rather than in an error from ReadAllBytes.
      if (!System.IO.File.Exists(pelnaSciezkaPaczkiZawiadomienia))
      {
        throw new Exception("Paczka zawiadomienia nie istnieje");
      }
      // The whole file is loaded into one byte array and sent as the PlikZip of the package;
      // nothing here checks that the bytes actually form a ZIP archive.
      byte[] paczkaZawiadomienia = System.IO.File.ReadAllBytes(pelnaSciezkaPaczkiZawiadomienia);
      // Goes through the typed overload below rather than Serwis, so the call is logged and a null
      // response already throws inside that overload.
      RejestrujZawiadomienieObiektOdpowiedzi obiektOdpowiedzi = RejestrujZawiadomienie(
                                                  new RejestrujZawiadomienieObiektZapytania()
                                                  {
                                                    TytulZawiadomienia = tytulZawiadomienia,
                                                    TypZawiadomienia = typZawiadomienia,
                                                    IdentyfikatorSystemuAdresata = new IdentyfikatorSystemu() { IdentyfikatorSystemowy = identyfikatorSystemuAdresata },
                                                    PaczkaZawiadomienia = new PaczkaZawiadomienia()
                                                    {
                                                      PlikZip = paczkaZawiadomienia
                                                    }
                                                  }
                                                );
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      // A response without an identifier is reported as a null string, not as an error, so callers
      // must check the returned value before using it.
      if (obiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
      {
        return null;
      }
      return obiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
    }

    /// <summary>
    /// Registers from a remote path that is passed through exactly as given; unlike the file-based
    /// helper there is no local existence check, so any validation of the path happens only after
    /// the request is sent.
    /// </summary>
    public string RejestrujZawiadomienieZeZdalnejLokalizacji(string tytulZawiadomienia, ETypZawiadomienia typZawiadomienia, string identyfikatorSystemuAdresata, string zdalnaSciezka)
    {
      RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi obiektOdpowiedzi = RejestrujZawiadomienieZeZdalnejLokalizacji(
                                                  new RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania()
                                                  {
                                                    TytulZawiadomienia = tytulZawiadomienia,
                                                    TypZawiadomienia = typZawiadomienia,
                                                    IdentyfikatorSystemuAdresata = new IdentyfikatorSystemu() { IdentyfikatorSystemowy = identyfikatorSystemuAdresata },
                                                    ZdalnaSciezka = zdalnaSciezka
                                                  }
                                                );
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      if (obiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
      {
        return null;
      }
      return obiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
    }

    /// <summary>
    /// Differs from the remote variant by also sending the sender's system identifier and by naming
    /// the location as a UNC path. Both identifiers are wrapped in new IdentyfikatorSystemu objects
    /// even when the strings are null, so the typed overload's log line does not fail on them.
    /// </summary>
    public string RejestrujZawiadomienieZLokalnejLokalizacji(string tytulZawiadomienia, ETypZawiadomienia typZawiadomienia, string identyfikatorSystemuNadawcy, string identyfikatorSystemuAdresata, string sciezkaUncZawiadomienia)
    {
      RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi obiektOdpowiedzi = RejestrujZawiadomienieZLokalnejLokalizacji(
                                                  new RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania()
                                                  {
                                                    TytulZawiadomienia = tytulZawiadomienia,
                                                    TypZawiadomienia = typZawiadomienia,
                                                    IdentyfikatorSystemuNadawcy = new IdentyfikatorSystemu() { IdentyfikatorSystemowy = identyfikatorSystemuNadawcy },
                                                    IdentyfikatorSystemuAdresata = new IdentyfikatorSystemu() { IdentyfikatorSystemowy = identyfikatorSystemuAdresata },
                                                    SciezkaUncZawiadomienia = sciezkaUncZawiadomienia
                                                  }
                                                );
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      if (obiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
      {
        return null;
      }
      return obiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
    }

    /// <summary>
    /// Calls Serwis directly instead of the logged overload, so no step is recorded. The array
    /// comes straight from the response, and a non-null response without a list yields null rather
    /// than an empty array.
    /// </summary>
    public ZarejestrowanySystem[] PobierzListeAdresatowDlaTypuZawiadomienia(ETypZawiadomienia typZawiadomienia)
    {
      PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi obiektOdpowiedzi = Serwis.PobierzListeAdresatowDlaTypuZawiadomienia(
                                                  new PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania()
                                                  {
                                                    TypZawiadomienia = typZawiadomienia
                                                  }
                                                );
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return obiektOdpowiedzi.ListaAdresatow;
    }

    /// <summary>
    /// The trailing 1 keeps this array-returning helper apart from the parameterless typed method
    /// of the same name that returns the whole response object, since C# cannot overload on return
    /// type alone. The call skips logging.
    /// </summary>
    public IdentyfikatorZawiadomienia[] PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy1()
    {
      PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi obiektOdpowiedzi = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy();
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return obiektOdpowiedzi.ListaIdentyfikatorowZawiadomien;
    }

    /// <summary>
    /// Same shape as the previous helper: an unlogged direct call, an exception on a null response,
    /// and the identifier list returned unchanged, possibly null.
    /// </summary>
    public IdentyfikatorZawiadomienia[] PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi1()
    {
      PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi obiektOdpowiedzi = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi();
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return obiektOdpowiedzi.ListaIdentyfikatorowZawiadomien;
    }

    /// <summary>
    /// Wraps the string in a new IdentyfikatorZawiadomienia and returns only the report. A null
    /// report inside a non-null response reaches the caller as null, so only a missing response is
    /// treated as an error.
    /// </summary>
    public RaportNiezgodnosci PobierzRaportNiezgodnosci(string identyfikatorSystemowyZawiadomienia)
    {
      PobierzRaportNiezgodnosciObiektOdpowiedzi obiektOdpowiedzi = Serwis.PobierzRaportNiezgodnosci(
        new PobierzRaportNiezgodnosciObiektZapytania()
        {
          IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia() { IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia }
        }
        );
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return obiektOdpowiedzi.RaportNiezgodnosci;
    }

    /// <summary>
    /// Returns the identifier echoed back in the response, or null if the response carries none. A
    /// null input string is still wrapped and sent, so rejecting it is left to the other side of
    /// the call.
    /// </summary>
    public string PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(string identyfikatorSystemowyZawiadomienia)
    {
      PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi obiektOdpowiedzi = Serwis.PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(
        new PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania()
        {
          IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia() { IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia }
        });
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      if (obiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
      {
        return null;
      }
      return obiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
    }

    /// <summary>
    /// Mirrors the return-confirmation helper for the end-of-handling confirmation, with the same
    /// direct Serwis call, null-response exception and null result when no identifier comes back.
    /// </summary>
    public string PotwierdzZakonczenieObslugiZawiadomienia(string identyfikatorSystemowyZawiadomienia)
    {
      PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi obiektOdpowiedzi = Serwis.PotwierdzZakonczenieObslugiZawiadomienia(
        new PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania()
        {
          IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia()
          {
            IdentyfikatorSystemowyZawiadomienia = identyfikatorSystemowyZawiadomienia
          }
        });
      if (obiektOdpowiedzi == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      if (obiektOdpowiedzi.IdentyfikatorZawiadomienia == null)
      {
        return null;
      }
      return obiektOdpowiedzi.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia;
    }

    
    /// <summary>
    /// Overrides the base hook for the service group name with a fixed value; it takes no input and
    /// never varies between instances.
    /// </summary>
    protected override string DajNazweGrupyUslug()
    {
      return "JALLANIA";
    }

    /// <summary>
    /// Fixed interface name, supplied to the base alongside the group name above through the same
    /// override mechanism.
    /// </summary>
    protected override string DajNazweInterfejsu()
    {
      return "NadawcaZawiadomien";
    }
    #endregion

    #region Metody Uslug
    /// <summary>
    /// Logs the title and recipient identifier, forwards the request unchanged, then logs receipt
    /// before checking the result. The first log line reads
    /// IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy, so a null request or a null recipient
    /// object throws NullReferenceException before the service is reached.
    /// </summary>
    public RejestrujZawiadomienieObiektOdpowiedzi RejestrujZawiadomienie(RejestrujZawiadomienieObiektZapytania rejestrujZawiadomienieObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi RejestrujZawiadomienie, tytulZawiadomienia: [{0}], identyfikator systemu adresata: [{1}]", rejestrujZawiadomienieObiektZapytania.TytulZawiadomienia, rejestrujZawiadomienieObiektZapytania.IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy);
      RejestrujZawiadomienieObiektOdpowiedzi wynik = Serwis.RejestrujZawiadomienie(rejestrujZawiadomienieObiektZapytania);

      // Recorded before the null check, so a null response still leaves a receipt step in the log,
      // followed by the exception.
      RejestrujKrok("Otrzymano odpowiedź z usługi RejestrujZawiadomienie");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Same log, call, log, check order as the plain registration, with the same precondition that
    /// the request and its recipient identifier object are not null.
    /// </summary>
    public RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZeZdalnejLokalizacji(RejestrujZawiadomienieZeZdalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi RejestrujZawiadomienieZeZdalnejLokalizacji, tytulZawiadomienia: [{0}], identyfikator systemu adresata: [{1}]", rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania.TytulZawiadomienia, rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania.IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy);
      RejestrujZawiadomienieZeZdalnejLokalizacjiObiektOdpowiedzi wynik = Serwis.RejestrujZawiadomienieZeZdalnejLokalizacji(rejestrujZawiadomienieZeZdalnegoZasobuFtpObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi RejestrujZawiadomienieZeZdalnejLokalizacji");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    public RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi RejestrujZawiadomienieZLokalnejLokalizacji(RejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania)
    {
			// Only the title and recipient identifier are logged; the sender identifier and UNC
			// path the request also carries do not appear in the log.
			RejestrujKrok("Wywołanie usługi RejestrujZawiadomienieZLokalnejLokalizacji, tytulZawiadomienia: [{0}], identyfikator systemu adresata: [{1}]", rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania.TytulZawiadomienia, rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania.IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy);
      RejestrujZawiadomienieZLokalnejLokalizacjiObiektOdpowiedzi wynik = Serwis.RejestrujZawiadomienieZLokalnejLokalizacji(rejestrujZawiadomienieZLokalnejLokalizacjiObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi RejestrujZawiadomienieZLokalnejLokalizacji");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Needs only a non-null request, since the log reads TypZawiadomienia directly from it; the
    /// response is checked for null but its list is not.
    /// </summary>
    public PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi PobierzListeAdresatowDlaTypuZawiadomienia(PobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi PobierzListeAdresatowDlaTypuZawiadomienia, typZawiadomienia: [{0}]", pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania.TypZawiadomienia);
      PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi wynik = Serwis.PobierzListeAdresatowDlaTypuZawiadomienia(pobierzListeAdresatowDlaTypuZawiadomieniaObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeAdresatowDlaTypuZawiadomienia");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Takes no request, so it has no precondition of its own; a null response throws after the
    /// receipt step has been logged.
    /// </summary>
    public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy()
    {
			RejestrujKrok("Wywołanie usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy");
      PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcyObiektOdpowiedzi wynik = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy();

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Parameterless counterpart for notifications awaiting confirmation that handling has ended,
    /// with the same order of logging, calling and checking.
    /// </summary>
    public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi()
    {
			RejestrujKrok("Wywołanie usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi");
      PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugiObiektOdpowiedzi wynik = Serwis.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi();

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// The log reads IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia, so the request
    /// must carry a notification identifier object or the call fails before reaching Serwis.
    /// </summary>
    public PobierzRaportNiezgodnosciObiektOdpowiedzi PobierzRaportNiezgodnosci(PobierzRaportNiezgodnosciObiektZapytania pobierzRaportNiezgodnosciObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi PobierzRaportNiezgodnosci, identyfikator zawiadomienia: [{0}]", pobierzRaportNiezgodnosciObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
      PobierzRaportNiezgodnosciObiektOdpowiedzi wynik = Serwis.PobierzRaportNiezgodnosci(pobierzRaportNiezgodnosciObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzRaportNiezgodnosci");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Same precondition as the report call: the request needs a non-null
    /// IdentyfikatorZawiadomienia for the first log line to succeed.
    /// </summary>
    public PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektZapytania potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy, identyfikator zawiadomienia: [{0}]", potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
      PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcyObiektOdpowiedzi wynik = Serwis.PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(potwierdzZwrotZawiadomieniaDoNadawcyObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Forwards the end-of-handling confirmation unchanged; the request needs a notification
    /// identifier object for logging, and the whole response is returned once it is known to be
    /// non-null.
    /// </summary>
    public PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi PotwierdzZakonczenieObslugiZawiadomienia(PotwierdzZakonczenieObslugiZawiadomieniaObiektZapytania potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi PotwierdzZakonczenieObslugiZawiadomienia, identyfikator zawiadomienia: [{0}]", potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
      PotwierdzZakonczenieObslugiZawiadomieniaObiektOdpowiedzi wynik = Serwis.PotwierdzZakonczenieObslugiZawiadomienia(potwierdzZakonczenieObslugiZawiadomieniaObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi PotwierdzZakonczenieObslugiZawiadomienia");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Has no string-based helper in the first region, so callers work with the response object
    /// directly; only a null response is rejected.
    /// </summary>
    public PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata()
    { 
			RejestrujKrok("Wywołanie usługi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata");
      PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi wynik = Serwis.PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata();

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeInformacjiOZawiadomieniachPrzekazanychDoAdresata");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Requires a notification identifier object in the request for the log line; the response is
    /// returned whole without inspecting its contents.
    /// </summary>
    public UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata, identyfikator zawiadomienia: [{0}]", usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
      UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektOdpowiedzi wynik = Serwis.UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata(usunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresataObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi UsunZListyInformacjiOZawiadomieniachPrzekazanychDoAdresata");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Counterpart of the delivered-to-recipient list for notifications already fetched by the
    /// recipient, following the same call order.
    /// </summary>
    public PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata()
    {
			RejestrujKrok("Wywołanie usługi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata");
      PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi wynik = Serwis.PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata();

      RejestrujKrok("Otrzymano odpowiedź z usługi PobierzListeInformacjiOZawiadomieniachPobranychPrzezAdresata");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    /// <summary>
    /// Requires a notification identifier object in the request for logging, like the
    /// delivered-list removal above.
    /// </summary>
    public UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania)
    {
			RejestrujKrok("Wywołanie usługi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata, identyfikator zawiadomienia: [{0}]", usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania.IdentyfikatorZawiadomienia.IdentyfikatorSystemowyZawiadomienia);
      UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektOdpowiedzi wynik = Serwis.UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata(usunZListyInformacjiOZawiadomieniachPobranychPrzezAdresataObiektZapytania);

      RejestrujKrok("Otrzymano odpowiedź z usługi UsunZListyInformacjiOZawiadomieniachPobranychPrzezAdresata");
      if (wynik == null)
      {
        throw new Exception("Odebrano pustą odpowiedź.");
      }
      return wynik;
    }

    #endregion
    #region ITest Members

    /// <summary>
    /// Treats a completed recipient lookup as proof the interface works. The enum argument selects
    /// the string-based helper, which calls Serwis without logging. Any exception, including the
    /// null-response one, propagates to the caller instead of producing false, so this method never
    /// returns false.
    /// </summary>
    public bool CzyDziala()
    {
      PobierzListeAdresatowDlaTypuZawiadomienia(ETypZawiadomienia.Inne);
      return true;
    }


    #endregion
  }

}
