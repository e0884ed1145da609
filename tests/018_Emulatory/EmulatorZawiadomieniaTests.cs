using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using Pelrenor.JALLANIA.Broker.Emulatory.Emulatory;
using Xunit;

namespace JALLANIA.Tests.Emulatory
{
    /// <summary>
    /// The emulator entries come from the EmulatoryUslug section of tests/App.config.
    /// </summary>
    public class EmulatorZawiadomieniaTests
    {
        [Fact]
        public void EmulatorOdpowiadaZDomyslnegoPlikuOperacji()
        {
            var odpowiedz = new EmulatorZawiadomienia().PobierzInformacjeOSystemie(new PobierzInformacjeOSystemieObiektZapytania());

            var system = Assert.IsType<SystemEgib>(odpowiedz.System);
            Assert.Equal("Emulator EGiB", system.NazwaSystemu);
            Assert.Equal(ETypSystemu.Egib, system.TypSystemu);
        }
    }
}
