/*
 * Serves the addressee-side notification operations by replaying prepared responses instead of
 * calling a real back end. Each method finds its operation entry in the shared emulator
 * configuration under the "AdresatZawiadomien" section and builds a default XML response path. It
 * then deserializes the returned object from the configured location and that path. The class has
 * no fields, so calls share only the configuration singleton and need no particular order. The two
 * confirmation-style operations replace the notification identifier in the loaded response with
 * the one from the request.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsAdresataZawiadomien;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Emulatory
{
    public class EmulatorAdresatZawiadomien : IAdresatZawiadomien
    {
        #region Stale
        /// <summary>
        /// This is both the emulator key in the configuration and the third segment of every
        /// default response path, so changing it moves the configuration lookup and the default
        /// file folder together.
        /// </summary>
        private const string NazwaSekcjiKonfiguracji = "AdresatZawiadomien";
        #endregion

        public PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata()
        {
            // The operation key is a literal string, not derived from the method name, so renaming
            // the method leaves the lookup unchanged.
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PLIZONOPA.xml");
            return Deserializer.WczytajObiekt<PobierzListeIdentyfikatorowZawiadomienOczekujacychNaObslugePrzezAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
        }

        public ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi ZwrocZawiadomienieDoNadawcy(ZwrocZawiadomienieDoNadawcyObiektZapytania zwrocZawiadomienieDoNadawcyObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["ZwrocZawiadomienieDoNadawcy"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "ZZDN.xml");
            ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi zwrocZawiadomienieDoNadawcyObiektOdpowiedzi = Deserializer.WczytajObiekt<ZwrocZawiadomienieDoNadawcyObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
            // Copies the request's identifier over whatever the XML file holds, so one prepared
            // file answers for any notification; for example, a request with identifier 42 yields
            // a response carrying 42 whatever value the file stores.
            zwrocZawiadomienieDoNadawcyObiektOdpowiedzi.IdentyfikatorZawiadomienia = zwrocZawiadomienieDoNadawcyObiektZapytania.IdentyfikatorZawiadomienia;
            return zwrocZawiadomienieDoNadawcyObiektOdpowiedzi;
        }

        public PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi PotwierdzPrzyjecieZawiadomieniaPrzezAdresata(PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania)
        {
            var operacjaEmulatoraElement = KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PotwierdzPrzyjecieZawiadomieniaPrzezAdresata"];
            string sciezkaDoPlikuOdpowiedzi = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PPZPA.xml");
            PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi = Deserializer.WczytajObiekt<PotwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja, sciezkaDoPlikuOdpowiedzi);
            // The response is changed after loading, so the deserializer must return a non-null
            // object or this assignment throws.
            potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi.IdentyfikatorZawiadomienia = potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektZapytania.IdentyfikatorZawiadomienia;
            return potwierdzPrzyjecieZawiadomieniaPrzezAdresataObiektOdpowiedzi;
        }
    }
}
