/*
 * Starts SerwerUslug in this process on a free loopback port and writes a configuration file whose
 * base URL names that port. It then creates an AppDomain using that file for 016. Tests create
 * KlientWDomenie inside that domain, call it through a proxy and inspect the server's Rejestr from
 * the test domain. The "Hosty WCF" collection keeps these tests from running in parallel with the
 * other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;
using Pelrenor.JALLANIA.Broker.Adaptery.RejestrOperacjiBiznesowych;
using UslugiEwidencji;
using Xunit;

namespace JALLANIA.Tests.RejestrOperacjiBiznesowych
{
    /// <summary>
    /// The stand-in stubs/UslugiEwidencji started in-process on a free loopback port, and an AppDomain
    /// for 016: 019 takes the services' base URL and endpoints from the configuration, so the domain's
    /// configuration names that port.
    /// </summary>
    public sealed class UslugiEwidencjiWDomenie : IDisposable
    {
        /// <summary>
        /// The only braces are {0}, which string.Format fills with the chosen port; the endpoint
        /// addresses are empty.
        /// </summary>
        private const string Konfiguracja = @"<configuration>
  <appSettings><add key='Pelrenor.WebSolutions.Core.SDIPortal.BRABEDEX.ServiceBaseUrl' value='http://127.0.0.1:{0}/' /></appSettings>
  <system.serviceModel><client>
    <endpoint name='BasicHttpBinding_ILogowanie' address='' binding='basicHttpBinding' contract='GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.Admin.ILogowanie' />
    <endpoint name='BasicHttpBinding_IMonitorSystemuService' address='' binding='basicHttpBinding' contract='GaltaLix.BRABEDEX.Serwisy.DataContracts.ServiceContracts.MonitorSystemu.IMonitorSystemuService' />
  </client></system.serviceModel>
</configuration>";
        private readonly string _plikKonfiguracji = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".config");
        private readonly AppDomain _domena;

        public SerwerUslug Serwer { get; private set; }

        public UslugiEwidencjiWDomenie()
        {
            // Port 0 lets the system pick a free port, which is read back before the listener
            // stops and the server binds to it.
            var nasluch = new TcpListener(IPAddress.Loopback, 0);
            nasluch.Start();
            var port = ((IPEndPoint)nasluch.LocalEndpoint).Port;
            nasluch.Stop();
            // The entries are keyed by the two user names the tests call with.
            Serwer = new SerwerUslug(new Dictionary<string, string> { { "JALLANIA_BROKER", "broker" }, { "admin", "admin" } });
            Serwer.Uruchom(new Uri("http://127.0.0.1:" + port + "/"));
            File.WriteAllText(_plikKonfiguracji, string.Format(Konfiguracja, port));
            // The configuration file is written before the domain is created, because the domain
            // reads it as its configuration; sharing ApplicationBase lets it load the test
            // assemblies.
            _domena = AppDomain.CreateDomain("016", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = _plikKonfiguracji });
        }

        /// <summary>
        /// A new 016 KlientInterfejsu in the domain, as a program keeps one.
        /// </summary>
        public KlientWDomenie NowyKlient()
        {
            // Each call creates a new client in the domain, so tests share no client state.
            return (KlientWDomenie)_domena.CreateInstanceAndUnwrap(typeof(KlientWDomenie).Assembly.FullName, typeof(KlientWDomenie).FullName);
        }

        public void Dispose()
        {
            AppDomain.Unload(_domena);
            File.Delete(_plikKonfiguracji);
            Serwer.Dispose();
        }
    }

    public class KlientWDomenie : MarshalByRefObject
    {
        /// <summary>
        /// The same KlientInterfejsu serves every call on this proxy, which the second test relies
        /// on.
        /// </summary>
        private readonly KlientInterfejsu _klient = new KlientInterfejsu();

        public long Rozpocznij(string uzytkownik, EKodZdarzenia kod, Dictionary<EKodParametru, string> parametry)
        {
            return _klient.RozpocznijRejestrowanieZdarzenia(uzytkownik, kod, parametry);
        }

        public void Zakoncz(string uzytkownik, long idZdarzenia, long idOsobyFiz, RodzajOperacjiNaDanychOsobowych rodzaj)
        {
            // Ending the event records a single personal-data operation.
            _klient.ZakonczRejestrowanieZdarzenia(uzytkownik, idZdarzenia,
                new List<OperacjaNaDanychOsobowych> { new OperacjaNaDanychOsobowych { IdOsobyFiz = idOsobyFiz, RodzajOperacji = rodzaj } });
        }

        public void Zarejestruj(string uzytkownik, EKodZdarzenia kod)
        {
            // Passes null parameters.
            _klient.ZarejestrujZdarzenie(uzytkownik, kod, null);
        }
    }

    [Collection("Hosty WCF")]
    public class KlientInterfejsuTests : IClassFixture<UslugiEwidencjiWDomenie>
    {
        private readonly UslugiEwidencjiWDomenie _uslugi;

        public KlientInterfejsuTests(UslugiEwidencjiWDomenie uslugi)
        {
            _uslugi = uslugi;
        }

        [Fact]
        public void ZdarzenieRozpoczeteIZakonczone_ZapisaneRazZUzytkownikiem()
        {
            var klient = _uslugi.NowyKlient();
            var id = klient.Rozpocznij("JALLANIA_BROKER", EKodZdarzenia.RejestracjaZawiadomienia,
                new Dictionary<EKodParametru, string> { { EKodParametru.IdentyfikatorSystemowyZawiadomienia, "Z-1" } });
            klient.Zakoncz("JALLANIA_BROKER", id, 7, RodzajOperacjiNaDanychOsobowych.Wydanie);

            // Each test uses a different user name, so the shared server's register holds exactly
            // one event for this one.
            var zdarzenie = Assert.Single(_uslugi.Serwer.Rejestr.Zdarzenia("JALLANIA_BROKER"));
            Assert.Equal(id, zdarzenie.Id);
            // The server records its own enum, which is compared with the code that was sent.
            Assert.Equal(EMKodZdarzenia.RejestracjaZawiadomienia, zdarzenie.Kod);
            Assert.NotNull(zdarzenie.Zakonczone);
            Assert.Null(zdarzenie.Blad);
            Assert.Equal("Z-1", zdarzenie.Parametry[EMKodParametru.IdentyfikatorSystemowyZawiadomienia]);
            var operacja = Assert.Single(zdarzenie.OperacjeNaDanychOsobowych);
            Assert.Equal(EMRodzajOperacjiNaDanychOsobowych.Wydanie, operacja.Rodzaj);
        }

        [Fact]
        public void DrugieWywolanie_UzywaTegoSamegoZalogowania()
        {
            var klient = _uslugi.NowyKlient();
            klient.Zarejestruj("admin", EKodZdarzenia.PobranieInformacjiOSystemie);
            klient.Zarejestruj("admin", EKodZdarzenia.PobranieInformacjiOZawiadomieniu);

            var zdarzenia = _uslugi.Serwer.Rejestr.Zdarzenia("admin");
            Assert.Equal(new[] { EMKodZdarzenia.PobranieInformacjiOSystemie, EMKodZdarzenia.PobranieInformacjiOZawiadomieniu }, zdarzenia.Select(z => z.Kod).ToArray());
            // Both events carry the same session, so the second call reused the first login.
            Assert.Single(zdarzenia.Select(z => z.Sesja).Distinct());
        }
    }
}
