/*
 * Checks the notification emulator and the contract round trip of its response type. One test asks
 * the emulator for system information and expects an EGiB system description. The other serializes
 * a response whose System is a SystemUs and checks that the concrete type comes back.
 */
using System.IO;
using System.Runtime.Serialization;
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
            // An empty query object is enough, because the answer comes from the emulator's
            // configured operation file.
            var odpowiedz = new EmulatorZawiadomienia().PobierzInformacjeOSystemie(new PobierzInformacjeOSystemieObiektZapytania());

            // IsType needs the exact runtime type, so a base-typed answer would fail even with the
            // right name.
            var system = Assert.IsType<SystemEgib>(odpowiedz.System);
            Assert.Equal("Emulator EGiB", system.NazwaSystemu);
            Assert.Equal(ETypSystemu.Egib, system.TypSystemu);
        }

        [Fact]
        public void OdpowiedzZSystememUsPrzechodziPrzezSerializatorKontraktu()
        {
            var serializator = new DataContractSerializer(typeof(PobierzInformacjeOSystemieObiektOdpowiedzi));
            var strumien = new MemoryStream();
            serializator.WriteObject(strumien, new PobierzInformacjeOSystemieObiektOdpowiedzi
            {
                IdentyfikatorSystemu = new IdentyfikatorSystemu { IdentyfikatorSystemowy = "US-0201" },
                System = new SystemUs { IdentyfikatorSystemu = new IdentyfikatorSystemu { IdentyfikatorSystemowy = "US-0201" }, NazwaSystemu = "Urząd skarbowy", TypSystemu = ETypSystemu.Us }
            });
            // The stream is rewound after WriteObject so that ReadObject starts from the first
            // byte.
            strumien.Position = 0;

            var odpowiedz = (PobierzInformacjeOSystemieObiektOdpowiedzi)serializator.ReadObject(strumien);
            // The name is read through IsType<SystemUs>, so the serializer must have restored the
            // derived type, not only its fields.
            Assert.Equal("Urząd skarbowy", Assert.IsType<SystemUs>(odpowiedz.System).NazwaSystemu);
        }
    }
}
