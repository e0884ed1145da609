/*
 * Serves the notification interface with canned answers read from XML files instead of doing real
 * work. Each operation looks up its settings in the Zawiadomienie emulator entry by operation name
 * and builds a default file path under the application directory. Deserializer then loads the
 * configured file when it exists, or the default one otherwise. The two notification operations
 * copy the request's notification identifier into the answer, and the package operation also
 * attaches the bytes of a fixed zip file. The system-information operation returns the loaded
 * object as it is.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia;
using Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Emulatory
{
    public class EmulatorZawiadomienia : IZawiadomienie
    {
        #region Prywatne zmienne

        /// <summary>
        /// Used both as the key of the emulator entry in configuration and as a folder name in the
        /// default paths, so renaming it changes both.
        /// </summary>
        private const string NazwaSekcjiKonfiguracji = "Zawiadomienie";

        #endregion

        #region Metody publiczne

        /// <summary>
        /// Operacja protokołu WS-BRP pobierająca informację o wskazanym zawiadomieniu.
        /// </summary>
        /// <param name="pobierzInformacjeOZawiadomieniuObiektZapytania">Obiekt zapytania.</param>
        /// <returns>Zwraca obiekt odpowiedzi.</returns>
        public PobierzInformacjeOZawiadomieniuObiektOdpowiedzi PobierzInformacjeOZawiadomieniu(
            PobierzInformacjeOZawiadomieniuObiektZapytania pobierzInformacjeOZawiadomieniuObiektZapytania)
        {
            OperacjaEmulatoraElement operacjaEmulatoraElement =
                KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzInformacjeOZawiadomieniu"];
            // Resolves to <application dir>/xml/default/Zawiadomienie/PIOZ.xml. It is used
            // whenever the operation's Plik setting is empty or names a file that does not exist.
            string sciezkaDoPliku = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PIOZ.xml");

            // If reading or parsing fails, Deserializer swallows the exception and returns a newly
            // constructed response object.
            PobierzInformacjeOZawiadomieniuObiektOdpowiedzi pobierzInformacjeOZawiadomieniuObiektOdpowiedzi =
                Deserializer
                    .WczytajObiekt<PobierzInformacjeOZawiadomieniuObiektOdpowiedzi>(
                        operacjaEmulatoraElement.Lokalizacja,
                        sciezkaDoPliku);
            // The answer echoes the caller's identifier, whatever identifier the XML file holds.
            pobierzInformacjeOZawiadomieniuObiektOdpowiedzi.IdentyfikatorZawiadomienia =
                pobierzInformacjeOZawiadomieniuObiektZapytania.IdentyfikatorZawiadomienia;
            return pobierzInformacjeOZawiadomieniuObiektOdpowiedzi;
        }

        /// <summary>
        /// Operacja protokołu WS-BRP pobierająca wskazaną paczkę zawiadomienia.
        /// </summary>
        /// <param name="pobierzPaczkeZawiadomieniaObiektZapytania">Obiekt zapytania.</param>
        /// <returns>Zwraca obiekt odpowiedzi.</returns>
        public PobierzPaczkeZawiadomieniaObiektOdpowiedzi PobierzPaczkeZawiadomienia(
            PobierzPaczkeZawiadomieniaObiektZapytania pobierzPaczkeZawiadomieniaObiektZapytania)
        {
            OperacjaEmulatoraElement operacjaEmulatoraElement =
                KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji[
                    "PobierzPaczkeZawiadomienia"];
            string sciezkaDoPliku = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PPZ.xml");

            PobierzPaczkeZawiadomieniaObiektOdpowiedzi pobierzPaczkeZawiadomieniaObiektOdpowiedzi =
                Deserializer
                    .WczytajObiekt<PobierzPaczkeZawiadomieniaObiektOdpowiedzi>(
                        operacjaEmulatoraElement.Lokalizacja,
                        sciezkaDoPliku);
            pobierzPaczkeZawiadomieniaObiektOdpowiedzi.IdentyfikatorZawiadomienia =
                pobierzPaczkeZawiadomieniaObiektZapytania.IdentyfikatorZawiadomienia;
            // The zip is always read from <application dir>/defaults/zip/Zawiadomienie1.zip,
            // whatever the configuration says. Unlike the XML load, a missing file makes
            // ReadAllBytes throw out of this method.
            pobierzPaczkeZawiadomieniaObiektOdpowiedzi.PaczkaZawiadomienia.PlikZip =
                System.IO.File.ReadAllBytes(NarzedziaPlikow.UtworzSciezkeDoPliku("defaults", "zip",
                    "Zawiadomienie1.zip"));
            return pobierzPaczkeZawiadomieniaObiektOdpowiedzi;
        }

        /// <summary>
        /// Operacja protokołu WS-BRP pobierająca informację o wskazanym systemie informatycznym.
        /// </summary>
        /// <param name="pobierzInformacjeOSystemieObiektZapytania">Obiekt zapytania.</param>
        /// <returns>Zwraca obiekt odpowiedzi.</returns>
        public PobierzInformacjeOSystemieObiektOdpowiedzi PobierzInformacjeOSystemie(
            PobierzInformacjeOSystemieObiektZapytania pobierzInformacjeOSystemieObiektZapytania)
        {
            OperacjaEmulatoraElement operacjaEmulatoraElement =
                KonfiguracjaEmulatorow.Instancja.KolekcjaEmulatorow[NazwaSekcjiKonfiguracji].KolekcjaOperacji["PobierzInformacjeOSystemie"];
            string sciezkaDoPliku = NarzedziaPlikow.UtworzSciezkeDoPliku("xml", "default", NazwaSekcjiKonfiguracji, "PIOS.xml");
            
            // No request data is copied here, so the answer is exactly what the file holds.
            return
                Deserializer
                    .WczytajObiekt<PobierzInformacjeOSystemieObiektOdpowiedzi>(operacjaEmulatoraElement.Lokalizacja,
                        sciezkaDoPliku);
        }

        #endregion
    }
}
