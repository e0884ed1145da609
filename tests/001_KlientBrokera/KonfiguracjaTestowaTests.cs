using System;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia;
using Xunit;

namespace JALLANIA.Tests.KlientBrokera
{
    /// <summary>
    /// 001's adapter wrappers in configuration Testowa (the window's start configuration), in an AppDomain with
    /// 001's own App.config (copied beside the tests): they answer through the 018 emulators from xml/default.
    /// </summary>
    public sealed class KonfiguracjaTestowaTests : IDisposable
    {
        private readonly string _katalog = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly AppDomain _domena;
        private readonly KlientBrokeraWDomenie _klient;

        public KonfiguracjaTestowaTests()
        {
            Directory.CreateDirectory(_katalog);
            var katalogTestow = AppDomain.CurrentDomain.BaseDirectory;
            _domena = AppDomain.CreateDomain("001 Testowa", null, new AppDomainSetup { ApplicationBase = katalogTestow, ConfigurationFile = Path.Combine(katalogTestow, "Pelrenor.JALLANIA.Broker.Aplikacje.Klient.exe.config") });
            _klient = (KlientBrokeraWDomenie)_domena.CreateInstanceAndUnwrap(typeof(KlientBrokeraWDomenie).Assembly.FullName, typeof(KlientBrokeraWDomenie).FullName);
            _klient.Zaloguj("egib", "egib", new RodzajKonfiguracji().NazwaKonfiguracji);
        }

        public void Dispose()
        {
            AppDomain.Unload(_domena);
            Directory.Delete(_katalog, true);
        }

        [Fact]
        public void ZarejestrowaneZawiadomienieJestWKolejceZeSwoimIdentyfikatorem()
        {
            var id = _klient.Rejestruj(ETypZawiadomienia.Egib2Jallania, "EMULATOR", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "defaults", "zip", "Zawiadomienie1.zip"));

            // As the queue check reads each listed notification: its id as int, its information (the registered one with
            // the type it was registered with, under which the window keeps it), its package's header.
            var kolejki = _klient.OczekujaceNaPotwierdzenieZakonczenia().Concat(_klient.OczekujaceNaPotwierdzenieZwrotu()).Concat(_klient.OczekujaceNaObsluge()).ToArray();
            Assert.Contains(id, kolejki);
            foreach (var identyfikator in kolejki)
            {
                int.Parse(identyfikator);
                Assert.Equal("Egib2Jallania PrzyjeteDoObslugi EMULATOR EMULATOR", _klient.Informacje(identyfikator));
                var paczka = Path.Combine(_katalog, identyfikator + ".zip");
                _klient.PobierzPaczke(identyfikator, paczka);
                Assert.NotNull(Adapter.PobierzNaglowekZawiadomienia(paczka).Metryka.IdentyfikatorZmiany);
            }
        }
    }
}
