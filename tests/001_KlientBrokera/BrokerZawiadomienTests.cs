/*
 * Runs the notification broker server in-process on a free loopback port and drives it through
 * client adapter wrappers loaded in a separate AppDomain. That domain's configuration file points
 * both the AdapteryUslug section and the WCF client endpoints at the same port. The constructor
 * starts the server, writes the configuration, creates the domain and logs in two clients, "egib"
 * and "jallania". Each test builds a signed zip package, registers it as egib addressed to
 * JALLANIA, and follows it through acceptance, return with a report, or rejection after tampering.
 * KlientBrokeraWDomenie is reached through a cross-domain proxy, so it hands back only strings and
 * string arrays, and service faults reach the tests as InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BrokerZawiadomien;
using JALLANIA.Tests.PaczkaZawiadomienia;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;
using Xunit;

namespace JALLANIA.Tests.KlientBrokera
{
    /// <summary>
    /// 001's adapter wrappers against the stand-in broker stubs/BrokerZawiadomien, started in-process on a free
    /// loopback port; the wrappers run in an AppDomain whose configuration (AdapteryUslug, client endpoints) names
    /// that port, as 001's App.config names the stand-in's.
    /// </summary>
    /// <summary>
    /// The test classes that open WCF hosts in the runner's domain (the broker's, the land-register services', the
    /// JALLANIA services') run one after another: Mono keeps its HTTP listeners in a static list that hosts opened at
    /// once can corrupt ("Collection was modified" in HttpListenerManagerTable).
    /// </summary>
    [CollectionDefinition("Hosty WCF")]
    public class HostyWcf
    {
    }

    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own port, server,
    /// temporary folder and client domain, and Dispose tears all of them down again.
    /// </summary>
    [Collection("Hosty WCF")]
    public sealed class BrokerZawiadomienTests : IDisposable
    {
        /// <summary>
        /// string.Format puts the port into every {0}; the template has no other braces.
        /// Single-quoted attributes keep the verbatim string free of doubled quotes. The group name
        /// "Produkcyjna" is the default that KlientBrokeraWDomenie.Zaloguj passes, and
        /// TransportCredentialOnly with Basic sends the user name and password over plain HTTP.
        /// </summary>
        private const string Konfiguracja = @"<configuration>
  <configSections>
    <section name='AdapteryUslug' type='Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.KonfiguracjaAdapterow, Pelrenor.JALLANIA.Broker.Adaptery.Wspolne' />
  </configSections>
  <AdapteryUslug>
    <add NazwaGrupyUslug='Produkcyjna' CzyEmulatorUslug='false' CzyUsernameToken='true' CzyCertyfikatKlienta='false' CzyCertyfikatUslugi='false'>
      <AdresyUslug AdresBazowy='http://127.0.0.1:{0}/JALLANIA/v1/'>
        <add NazwaUslugi='Zawiadomienie' AdresUslugi='Zawiadomienie.svc' />
        <add NazwaUslugi='NadawcaZawiadomien' AdresUslugi='NadawcaZawiadomien.svc' />
        <add NazwaUslugi='AdresatZawiadomien' AdresUslugi='AdresatZawiadomien.svc' />
      </AdresyUslug>
    </add>
  </AdapteryUslug>
  <system.serviceModel>
    <bindings><basicHttpBinding><binding name='Broker' maxReceivedMessageSize='67108864'>
      <readerQuotas maxArrayLength='2147483647' /><security mode='TransportCredentialOnly'><transport clientCredentialType='Basic' /></security>
    </binding></basicHttpBinding></bindings>
    <client>
      <endpoint name='Zawiadomienie' address='http://127.0.0.1:{0}/JALLANIA/v1/Zawiadomienie.svc' binding='basicHttpBinding' bindingConfiguration='Broker' contract='Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia.IZawiadomienie' />
      <endpoint name='NadawcaZawiadomien' address='http://127.0.0.1:{0}/JALLANIA/v1/NadawcaZawiadomien.svc' binding='basicHttpBinding' bindingConfiguration='Broker' contract='Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien.INadawcaZawiadomien' />
      <endpoint name='AdresatZawiadomien' address='http://127.0.0.1:{0}/JALLANIA/v1/AdresatZawiadomien.svc' binding='basicHttpBinding' bindingConfiguration='Broker' contract='Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien.IAdresatZawiadomien' />
    </client>
  </system.serviceModel>
</configuration>";
        /// <summary>
        /// Static, so it is made once and shared by every test in the class; Paczka signs each
        /// package header with it.
        /// </summary>
        private static readonly System.Security.Cryptography.X509Certificates.X509Certificate2 Certyfikat = CertyfikatTestowy.Utworz("Powiat testowy");
        /// <summary>
        /// The "N" format gives a hyphen-free name. The folder holds the server's magazyn and ftp
        /// folders, klient.config, the packages and the downloaded copies.
        /// </summary>
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly SerwerBrokera _serwer;
        private readonly AppDomain _domena;
        private readonly KlientBrokeraWDomenie _egib;
        private readonly KlientBrokeraWDomenie _jallania;

        public BrokerZawiadomienTests()
        {
            Directory.CreateDirectory(_katalog);
            // Port 0 lets the system pick a free port. The listener is stopped straight away so
            // the server can bind that port itself.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            var port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();
            // Each user's password equals the name, which NowyKlient relies on. The second map
            // gives each user's system identifier: egib appears as "1465" and jallania as
            // "JALLANIA" in the Informacje and Raport strings the tests expect.
            _serwer = new SerwerBrokera(
                new Dictionary<string, string> { { "egib", "egib" }, { "jallania", "jallania" } },
                new Dictionary<string, string> { { "egib", "1465" }, { "jallania", "JALLANIA" } },
                Path.Combine(_katalog, "magazyn"), Path.Combine(_katalog, "ftp"));
            // The base address must match AdresBazowy and the endpoint addresses written into
            // klient.config, since they share the same port and path.
            _serwer.Uruchom(new Uri("http://127.0.0.1:" + port + "/JALLANIA/v1/"));
            // Dispose is never called on an instance whose constructor threw, so a failure after
            // the server has started must stop it here.
            try
            {
                var plikKonfiguracji = Path.Combine(_katalog, "klient.config");
                File.WriteAllText(plikKonfiguracji, string.Format(Konfiguracja, port));
                // ConfigurationFile makes the configuration system in the new domain read
                // klient.config rather than the runner's file. ApplicationBase is the runner's
                // folder, so the test assembly and the adapters load there as well.
                _domena = AppDomain.CreateDomain("001", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = plikKonfiguracji });
                _egib = NowyKlient("egib");
                _jallania = NowyKlient("jallania");
            }
            catch
            {
                // An open host keeps the runner's process alive.
                _serwer.Dispose();
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        private KlientBrokeraWDomenie NowyKlient(string uzytkownik)
        {
            // The type derives from MarshalByRefObject, so the object is constructed inside
            // _domena and this domain receives a proxy; every later call runs there and sees
            // klient.config.
            var klient = (KlientBrokeraWDomenie)_domena.CreateInstanceAndUnwrap(typeof(KlientBrokeraWDomenie).Assembly.FullName, typeof(KlientBrokeraWDomenie).FullName);
            klient.Zaloguj(uzytkownik, uzytkownik);
            return klient;
        }

        /// <summary>
        /// The domain is unloaded first so no client proxies outlive the server. The folder goes
        /// last, after the server that was given its magazyn and ftp subfolders.
        /// </summary>
        public void Dispose()
        {
            AppDomain.Unload(_domena);
            _serwer.Dispose();
            Directory.Delete(_katalog, true);
        }

        /// <summary>
        /// A package as 001 builds it: dzialka.gml and its signed header, zipped by 022.
        /// </summary>
        private string Paczka(string nazwa)
        {
            // The GML is copied once per test instance and reused for each package built in the
            // same test.
            var gml = Path.Combine(_katalog, "dzialka.gml");
            if (!File.Exists(gml))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "022_PaczkaZawiadomienia", "dzialka.gml"), gml);
            // The change identifier is "ZM-" plus the name, e.g. "ZM-zmieniona". The tampering
            // test searches the signed header for exactly that text.
            var naglowek = new NaglowekZawiadomienia { Metryka = new Metryka { IdentyfikatorZmiany = "ZM-" + nazwa, NumerKolejny = 1 } };
            naglowek.WykazPlikowZawiadomienia.Add(new PozycjaWykazuPlikow { NazwaPliku = gml, RodzajPliku = RodzajPliku.DokumentZawiadomienia });
            var paczka = Path.Combine(_katalog, nazwa + ".zip");
            // Writes the zip to paczka, with the header signed by the shared certificate.
            Adapter.GenerujPaczkeZawiadomienia(naglowek, Certyfikat, paczka);
            return paczka;
        }

        [Fact]
        public void ZarejestrowanaPaczkaTrafiaDoAdresataIPobieraSieBezZmianPoPrzyjeciuNadawcaPotwierdzaZakonczenie()
        {
            var paczka = Paczka("przyjete");
            // egib is the sender; the returned id is the broker's system identifier, which every
            // later call uses.
            var id = _egib.Rejestruj(ETypZawiadomienia.Egib2Jallania, "JALLANIA", paczka);

            // The notification shows up only in the addressee's queue. egib's own addressee queue
            // stays empty.
            Assert.Equal(new[] { id }, _jallania.OczekujaceNaObsluge());
            Assert.Empty(_egib.OczekujaceNaObsluge());
            var pobrana = Path.Combine(_katalog, "pobrana.zip");
            _jallania.PobierzPaczke(id, pobrana);
            // The download must match the registered zip byte for byte.
            Assert.Equal(File.ReadAllBytes(paczka), File.ReadAllBytes(pobrana));
            // Informacje returns "type status sender addressee", so 1465 is egib's identifier from
            // the server's second map.
            Assert.Equal("Egib2Jallania PrzekazaneDoAdresata 1465 JALLANIA", _jallania.Informacje(id));

            // Accepting removes the notification from the addressee's queue and moves it to the
            // sender's list of those awaiting confirmation of completion.
            _jallania.Przyjmij(id);
            Assert.Empty(_jallania.OczekujaceNaObsluge());
            Assert.Equal(new[] { id }, _egib.OczekujaceNaPotwierdzenieZakonczenia());
            _egib.PotwierdzZakonczenie(id);
            Assert.Empty(_egib.OczekujaceNaPotwierdzenieZakonczenia());
            // Only the type and status are checked here; the sender and addressee follow them in
            // the string.
            Assert.StartsWith("Egib2Jallania Zatwierdzone", _egib.Informacje(id));
        }

        [Fact]
        public void ZwroconeZawiadomienieNiesieRaportDoNadawcyKtoryPotwierdzaZwrot()
        {
            var id = _egib.Rejestruj(ETypZawiadomienia.Egib2Jallania, "JALLANIA", Paczka("zwrocone"));
            // Only the addressee returns it, and only with a report.
            Assert.Contains("Brak uprawnień do zmiany statusu", Record.Exception(() => _egib.Zwroc(id, "Działka D1 bez księgi")).Message);
            Assert.Contains("Brak raportu niezgodności", Record.Exception(() => _jallania.Zwroc(id, null)).Message);

            _jallania.Zwroc(id, "Działka D1 bez księgi");

            Assert.Empty(_jallania.OczekujaceNaObsluge());
            Assert.Equal(new[] { id }, _egib.OczekujaceNaPotwierdzenieZwrotu());
            // The author prefix is the addressee's system identifier, and the text is the single
            // message Zwroc put in the report.
            Assert.Equal("JALLANIA: Działka D1 bez księgi", _egib.Raport(id));
            _egib.PotwierdzZwrot(id);
            Assert.Empty(_egib.OczekujaceNaPotwierdzenieZwrotu());
            // A confirmed return ends with the status Odrzucone.
            Assert.StartsWith("Egib2Jallania Odrzucone", _egib.Informacje(id));
        }

        [Fact]
        public void PaczkaZmienionaPoPodpisieJestOdrzucana()
        {
            var paczka = Paczka("zmieniona");
            // Update mode lets the entry be read and then replaced inside the same archive.
            using (var archiwum = ZipFile.Open(paczka, ZipArchiveMode.Update))
            {
                var wpis = archiwum.GetEntry("Naglowek.xml");
                string naglowek;
                using (var odczyt = new StreamReader(wpis.Open()))
                    naglowek = odczyt.ReadToEnd();
                // The entry is deleted and re-created, so the new entry holds exactly the altered
                // text.
                wpis.Delete();
                using (var zapis = new StreamWriter(archiwum.CreateEntry("Naglowek.xml").Open()))
                    zapis.Write(naglowek.Replace("ZM-zmieniona", "ZM-podmieniona"));
            }

            // Registration fails on the broker, and its fault text reaches the test through
            // Wywolaj.
            Assert.Contains("nie przeszła sprawdzenia", Record.Exception(() => _egib.Rejestruj(ETypZawiadomienia.Egib2Jallania, "JALLANIA", paczka)).Message);
            // A rejected package never reaches the addressee's queue.
            Assert.Empty(_jallania.OczekujaceNaObsluge());
        }
    }

    /// <summary>
    /// 001's three adapter wrappers for one user, in the configured domain; service faults come back as
    /// InvalidOperationException with their message.
    /// </summary>
    public class KlientBrokeraWDomenie : MarshalByRefObject
    {
        /// <summary>
        /// These stay null until Zaloguj runs; NowyKlient always calls it right after creating the
        /// object.
        /// </summary>
        private KlientInterfejsuNadawcaZawiadomien _nadawca;
        private KlientInterfejsuAdresatZawiadomien _adresat;
        private KlientInterfejsuZawiadomienie _zawiadomienie;

        /// <summary>
        /// konfiguracja names the AdapteryUslug group, and all three adapters share one set of
        /// credentials.
        /// </summary>
        public void Zaloguj(string uzytkownik, string haslo, string konfiguracja = "Produkcyjna")
        {
            var poswiadczenia = new UserCredentials { UserName = uzytkownik, Password = haslo };
            _nadawca = new KlientInterfejsuNadawcaZawiadomien(konfiguracja, poswiadczenia);
            _adresat = new KlientInterfejsuAdresatZawiadomien(konfiguracja, poswiadczenia);
            _zawiadomienie = new KlientInterfejsuZawiadomienie(konfiguracja, poswiadczenia);
        }

        /// <summary>
        /// Only the fault's message is carried over, so tests in the runner's domain can match its
        /// text through Record.Exception.
        /// </summary>
        private static T Wywolaj<T>(Func<T> wywolanie)
        {
            try
            {
                return wywolanie();
            }
            catch (FaultException wyjatek)
            {
                throw new InvalidOperationException(wyjatek.Message);
            }
        }

        public string Rejestruj(ETypZawiadomienia typ, string adresat, string paczka)
        {
            // The title is fixed; only the type, addressee and package path vary between tests.
            return Wywolaj(() => _nadawca.RejestrujZawiadomienie("Zawiadomienie testowe", typ, adresat, paczka));
        }

        public string[] OczekujaceNaObsluge()
        {
            // The reply is flattened to plain string identifiers, which cross the domain boundary
            // by value.
            return Wywolaj(() => _adresat.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata().ListaIdentyfikatorowZawiadomien.Select(i => i.IdentyfikatorSystemowyZawiadomienia).ToArray());
        }

        public string[] OczekujaceNaPotwierdzenieZakonczenia()
        {
            return Wywolaj(() => _nadawca.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZakonczeniaObslugi().ListaIdentyfikatorowZawiadomien.Select(i => i.IdentyfikatorSystemowyZawiadomienia).ToArray());
        }

        public string[] OczekujaceNaPotwierdzenieZwrotu()
        {
            return Wywolaj(() => _nadawca.PobierzListeIdentyfikatorowZawiadomienOczekujacychNaPotwierdzenieZwrotuDoNadawcy().ListaIdentyfikatorowZawiadomien.Select(i => i.IdentyfikatorSystemowyZawiadomienia).ToArray());
        }

        public void PobierzPaczke(string id, string plik)
        {
            // Returning 0 lets a void call go through the generic Func-based wrapper.
            Wywolaj(() => { _zawiadomienie.PobierzPaczkeZawiadomienia(id, plik); return 0; });
        }

        /// <summary>
        /// "type status sender addressee".
        /// </summary>
        public string Informacje(string id)
        {
            var informacje = Wywolaj(() => _zawiadomienie.PobierzInformacjeOZawiadomieniu(id));
            return string.Join(" ", informacje.TypZawiadomienia, informacje.StatusZawiadomienia, informacje.IdentyfikatorSystemuNadawcy.IdentyfikatorSystemowy, informacje.IdentyfikatorSystemuAdresata.IdentyfikatorSystemowy);
        }

        public void Przyjmij(string id)
        {
            Wywolaj(() => _adresat.PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(id));
        }

        public void Zwroc(string id, string tresc)
        {
            // A null text sends a null report, which the broker rejects with "Brak raportu
            // niezgodności".
            var raport = tresc == null ? null : new RaportNiezgodnosci
            {
                Tytul = "Raport niezgodności",
                Sekcje = new[] { new SekcjaRaportu { Nazwa = "Uwagi", ListaKomunikatow = new[] { new Komunikat { Tresc = tresc, TypKomunikatu = ETypKomunikatu.Krytyczny } } } }
            };
            Wywolaj(() => _adresat.ZwrocZawiadomienieDoNadawcy(id, raport));
        }

        /// <summary>
        /// "author: message".
        /// </summary>
        public string Raport(string id)
        {
            var wynik = Wywolaj(() => _nadawca.PobierzRaportNiezgodnosci(new PobierzRaportNiezgodnosciObiektZapytania { IdentyfikatorZawiadomienia = new IdentyfikatorZawiadomienia { IdentyfikatorSystemowyZawiadomienia = id } }));
            // Single throws unless there is exactly one section and one message. Zwroc always
            // builds the report that way.
            return wynik.IdentyfikatorAutoraRaportuNiezgodnosci.IdentyfikatorSystemowy + ": " + wynik.RaportNiezgodnosci.Sekcje.Single().ListaKomunikatow.Single().Tresc;
        }

        public void PotwierdzZwrot(string id)
        {
            Wywolaj(() => _nadawca.PotwierdzOtrzymanieZwrotuZawiadomieniaDoNadawcy(id));
        }

        public void PotwierdzZakonczenie(string id)
        {
            Wywolaj(() => _nadawca.PotwierdzZakonczenieObslugiZawiadomienia(id));
        }
    }
}
