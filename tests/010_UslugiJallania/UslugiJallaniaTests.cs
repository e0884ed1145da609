/*
 * Runs the JALLANIA services server in-process on a free loopback port as an xUnit class fixture
 * that all UslugiJallaniaTests share. It also writes one configuration file giving that port to
 * the HTTP endpoint set. Each test asks the fixture for a fresh AppDomain holding OknoWDomenie,
 * which acts as main window and application settings for the control application's presenters.
 * OknoWDomenie exposes their operations as calls that return strings. Tests log in, add an edited
 * copy of a sample GML, and check integrity-verification orders, registration of control results
 * and a recorded reason for not handing over. Where the client shows no outcome, they read the
 * server's Rejestr directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolnaGUI;
using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Widoki;
using JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli;
using JALLANIA.Kontrole;
using UslugiJallania;
using Xunit;
using Prezenterzy = JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy;

namespace JALLANIA.Tests.UslugiJallania
{
    /// <summary>
    /// The stand-in stubs/UslugiJallania started in-process on a free loopback port, and an AppDomain for 010:
    /// its service clients take the endpoint set (typUslugi) and the endpoints from the configuration, so the
    /// domain's configuration is 010's with that port.
    /// </summary>
    public sealed class UslugiJallaniaWDomenie : IDisposable
    {
        /// <summary>
        /// {0} is the port. typUslugi selects the Http set and names the two client endpoints
        /// defined below it.
        /// </summary>
        private const string Konfiguracja = @"<configuration>
  <configSections><section name='typUslugi' type='JALLANIA.AplikacjaKontrolnaGUI.UstawieniaSerwisow, JALLANIA.AplikacjaKontrolnaGUI' /></configSections>
  <typUslugi><typ value='Http' /><http><weryfikacjaIntegralnosciEndpoint value='WeryfikacjaIntegralnosci_Http' /><wynikiKontroliEndpoint value='WynikiKontroli_Http' /></http></typUslugi>
  <system.serviceModel>
    <bindings><basicHttpBinding><binding name='Http' maxReceivedMessageSize='104857600'><security mode='TransportCredentialOnly'><transport clientCredentialType='Basic' /></security></binding></basicHttpBinding></bindings>
    <client>
      <endpoint name='WeryfikacjaIntegralnosci_Http' address='http://127.0.0.1:{0}/JALLANIA/WeryfikacjaIntegralnosci.svc' binding='basicHttpBinding' bindingConfiguration='Http' contract='Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWeryfikacjiIntegralnosci.IWeryfikacjaIntegralnosci' />
      <endpoint name='WynikiKontroli_Http' address='http://127.0.0.1:{0}/JALLANIA/WynikiKontroli.svc' binding='basicHttpBinding' bindingConfiguration='Http' contract='Pelrenor.JALLANIA.Broker.Definicje.ZbiorDanych.InterfejsWynikowKontroli.IWynikiKontroli' />
    </client>
  </system.serviceModel>
</configuration>";
        /// <summary>
        /// One file for every domain the fixture creates; Dispose deletes it.
        /// </summary>
        private readonly string _plikKonfiguracji = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
        /// <summary>
        /// Every domain is kept and unloaded together in Dispose, not at the end of each test.
        /// </summary>
        private readonly List<AppDomain> _domeny = new List<AppDomain>();

        public SerwerUslug Serwer { get; private set; }

        public UslugiJallaniaWDomenie()
        {
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            var port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();
            // The only account is kontrola with password kontrola, which the tests log in with.
            Serwer = new SerwerUslug(new Dictionary<string, string> { { "kontrola", "kontrola" } });
            Serwer.Uruchom(new Uri("http://127.0.0.1:" + port + "/"));
            File.WriteAllText(_plikKonfiguracji, string.Format(Konfiguracja, port));
        }

        /// <summary>
        /// 010's presenters in a domain of their own (the login is kept in static state), joined as its windows
        /// join them.
        /// </summary>
        public OknoWDomenie NoweOkno(string katalog)
        {
            // A fresh domain per window means a login from one test never carries over into the
            // next.
            var domena = AppDomain.CreateDomain("010", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = _plikKonfiguracji });
            _domeny.Add(domena);
            // Built inside the new domain; the caller receives a proxy, so calls run where the
            // configuration points at this port.
            var okno = (OknoWDomenie)domena.CreateInstanceAndUnwrap(typeof(OknoWDomenie).Assembly.FullName, typeof(OknoWDomenie).FullName);
            okno.Przygotuj(katalog);
            return okno;
        }

        public void Dispose()
        {
            // Domains are unloaded before the server stops, then the configuration file is
            // removed.
            _domeny.ForEach(AppDomain.Unload);
            File.Delete(_plikKonfiguracji);
            Serwer.Dispose();
        }
    }

    public class OknoWDomenie : MarshalByRefObject, IOknoGlowne, IUstawieniaAplikacji
    {
        /// <summary>
        /// Single throws unless exactly one file type has the id "egib_i".
        /// </summary>
        private static readonly TypPliku EgibInicjalny = TypPliku.Wszystkie.Single(t => t.Id == "egib_i");
        private Prezenterzy.OknoGlowne _prezenter;
        private Plik _plik;

        /// <summary>
        /// The presenter adds files to this list; DodajPlik takes the last entry as the file under
        /// test.
        /// </summary>
        public IList<Plik> Pliki { get; } = new BindingList<Plik>();

        public string KatalogRaportow { get; set; }

        public void Przygotuj(string katalog)
        {
            // The reports folder exists once a verification has run (004 makes it).
            KatalogRaportow = Directory.CreateDirectory(Path.Combine(katalog, "raporty")).FullName;
            // This object is passed both as the main window and as the application settings, next
            // to the control-process provider and the verification schedule.
            _prezenter = new Prezenterzy.OknoGlowne(this, new DostawcaProcesuKontroli(new DostawcaSzablonowKontroli()), new HarmonogramWeryfikacji(this), this);
        }

        /// <summary>
        /// The login window's presenter: null when the services took the name and password, else the error.
        /// </summary>
        public string Zaloguj(string login, string haslo)
        {
            // The login runs as a task. A failure reaches Wait wrapped in an AggregateException,
            // so the inner exception's type and message are returned for the test to inspect.
            var zadanie = new Prezenterzy.LogowanieDoUslugJallania().Zaloguj(login, haslo, CancellationToken.None);
            try
            {
                zadanie.Wait();
                return null;
            }
            catch (AggregateException wyjatek)
            {
                return wyjatek.InnerException.GetType().Name + ": " + wyjatek.InnerException.Message;
            }
        }

        /// <summary>
        /// The window counts as logged in if either service reports a login.
        /// </summary>
        public bool CzyZalogowano => StatusUslugiWeryfikacjiIntegralnosci.CzyZalogowano || StatusUslugiWynikowKontroli.CzyZalogowano;

        public void DodajPlik(string sciezka)
        {
            _prezenter.DodajPlik(sciezka, EgibInicjalny);
            _plik = Pliki.Last();
        }

        /// <summary>
        /// Blocks until the presenter returns the new order's identifier.
        /// </summary>
        public string ZlecWeryfikacjeIntegralnosci() => _prezenter.ZlecWeryfikacjeIntegralnosciAsync(_plik).Result;

        public string StatusZlecenia(string id) => _prezenter.DajZlecenieAsync(id).Result.Status.ToString();

        /// <summary>
        /// The order browser's search over today: "id name" of each order.
        /// </summary>
        public string[] ZleceniaZDzisiaj() =>
            new Prezenterzy.PrzegladanieZlecenWeryfikacjiIntegralnosci(this).WyszukajZleceniaAsync(DateTime.Today, DateTime.Today.AddDays(1), CancellationToken.None)
                .Result.Select(z => z.Id + " " + z.NazwaPliku).ToArray();

        /// <summary>
        /// The integrity report of the order as the main window's presenter makes it (PDF, CSV).
        /// </summary>
        public string[] RaportyIntegralnosci(string id)
        {
            // Each generator call reports success through its return value and gives the written
            // file's path through its out parameter.
            var zlecenie = _prezenter.AdapterWeryfikacjiIntegralnosci.DajZlecenie(id);
            var generator = new GeneratorRaportuWeryfikacjiIntegralnosci(_prezenter.AdapterWeryfikacjiIntegralnosci, this);
            string pdf, csv;
            Assert.True(generator.GenerujRaportPdf(zlecenie, out pdf));
            Assert.True(generator.GenerujRaportCsv(zlecenie, out csv));
            return new[] { pdf, csv };
        }

        public string Zweryfikuj()
        {
            _prezenter.UruchomWeryfikacje(_plik);
            // Polls every 50 ms until the file is idle, for at most 1200 × 50 ms = 60 s. It then
            // returns the status whatever it is.
            for (var i = 0; i < 1200 && !_plik.CzyBezczynny; i++)
                Thread.Sleep(50);
            return _plik.Status.StatusWeryfikacji.ToString();
        }

        public bool CzyMoznaRejestrowacWyniki => _plik.CzyMoznaRejestrowacMetadane;

        public string RejestrujWynikiKontroli() => _prezenter.RejestrujWynikiKontroliAsync(_plik).Result;

        public void RejestrujPowodNieprzekazania(string opis) => _prezenter.RejestrujNiepowodzenieKontroliAsync(opis).Wait();
    }

    [Collection("Hosty WCF")]
    public class UslugiJallaniaTests : IClassFixture<UslugiJallaniaWDomenie>, IDisposable
    {
        private const string Przyklad = "008_AplikacjaKontrolna/dzialki_egib.gml";
        private readonly UslugiJallaniaWDomenie _uslugi;
        /// <summary>
        /// Each test gets its own folder, which also serves as the window's folder, so raporty is
        /// created inside it.
        /// </summary>
        private readonly string _katalog = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public UslugiJallaniaTests(UslugiJallaniaWDomenie uslugi)
        {
            _uslugi = uslugi;
        }

        public void Dispose()
        {
            Directory.Delete(_katalog, true);
        }

        /// <summary>
        /// Copies the sample into the test folder under the given name, applying zmiana to its text
        /// when one is given.
        /// </summary>
        private string Przyklad_(string nazwa, Func<string, string> zmiana = null)
        {
            var sciezka = Path.Combine(_katalog, nazwa);
            var tresc = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Przyklad));
            File.WriteAllText(sciezka, zmiana == null ? tresc : zmiana(tresc));
            return sciezka;
        }

        [Fact]
        public void ZleHaslo_LogowanieOdrzucone()
        {
            var okno = _uslugi.NoweOkno(_katalog);

            // A wrong password is refused by Basic authentication; the returned error text carries
            // the 401 status.
            Assert.Contains("401", okno.Zaloguj("kontrola", "zle"));
            Assert.False(okno.CzyZalogowano);
        }

        [Fact]
        public void ZlecenieWeryfikacjiIntegralnosci_ZnalezionePoDacieIIdentyfikatorze_RaportyNazywajaPlik()
        {
            var okno = _uslugi.NoweOkno(_katalog);
            Assert.Null(okno.Zaloguj("kontrola", "kontrola"));
            // Parcel D2 points to a land use that is not in the file.
            okno.DodajPlik(Przyklad_("integralnosc.gml", t => t.Replace("EGIB:K2\"", "EGIB:K9\"")));

            var id = okno.ZlecWeryfikacjeIntegralnosci();

            // Polls for at most 100 × 50 ms = 5 s.
            for (var i = 0; i < 100 && okno.StatusZlecenia(id) != "WeryfikacjaZakonczona"; i++)
                Thread.Sleep(50);
            Assert.Equal("WeryfikacjaZakonczona", okno.StatusZlecenia(id));
            Assert.Contains(id + " integralnosc.gml", okno.ZleceniaZDzisiaj());
            var raporty = okno.RaportyIntegralnosci(id);
            // Both report names begin with the checked file's name without its extension.
            Assert.All(raporty, r => Assert.StartsWith("integralnosc_RaportZWeryfIntegralnosci_", Path.GetFileName(r)));
            Assert.StartsWith("%PDF", File.ReadAllText(raporty[0]));
            // The CSV holds exactly one row, the single object with a broken reference.
            var wiersz = Assert.Single(File.ReadAllLines(raporty[1], Encoding.Default));
            Assert.StartsWith("EGB_DzialkaEwidencyjna", wiersz);
            Assert.Contains("PL.PZGiK.1465.EGIB;D2;", wiersz);
            Assert.Contains("Obiekt wskazuje obiekt, którego nie ma w pliku", wiersz);
        }

        [Fact]
        public void WynikiZweryfikowanegoPlikuEgibI_Zarejestrowane()
        {
            var okno = _uslugi.NoweOkno(_katalog);
            Assert.Null(okno.Zaloguj("kontrola", "kontrola"));
            okno.DodajPlik(Przyklad_("wyniki.gml"));
            // Results cannot be registered before verification, and, as checked below, not after
            // they have been registered.
            Assert.False(okno.CzyMoznaRejestrowacWyniki);
            Assert.Equal("Zakonczona", okno.Zweryfikuj());

            var id = okno.RejestrujWynikiKontroli();

            // Looks up the registration directly on the server by user and by the identifier the
            // presenter returned.
            var wynik = _uslugi.Serwer.Rejestr.Wyniki("kontrola").Single(w => w.Id == id);
            Assert.Equal("META_wyniki.xml", wynik.NazwaPlikuMetadanych);
            Assert.Equal("wyniki.gml", wynik.NazwaPliku);
            Assert.True(wynik.LiczbaKontroli > 0);
            Assert.False(okno.CzyMoznaRejestrowacWyniki);
        }

        [Fact]
        public void PowodNieprzekazania_Zarejestrowany()
        {
            var okno = _uslugi.NoweOkno(_katalog);
            Assert.Null(okno.Zaloguj("kontrola", "kontrola"));

            okno.RejestrujPowodNieprzekazania("Brak łączności z bazą EGiB");

            // No file is added, so this registration carries only the description.
            Assert.Contains(_uslugi.Serwer.Rejestr.Wyniki("kontrola"), w => w.OpisNiepowodzenia == "Brak łączności z bazą EGiB");
        }
    }
}
