/*
 * Exposes the "EmulatoryUslug" configuration section as one static instance. Emulators index its
 * required Emulatory collection by section name and then by operation name.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja
{
    public class KonfiguracjaEmulatorow : ConfigurationSection
    {
        /// <summary>
        /// Loaded once, when the type is first initialised. If the section is absent, GetSection
        /// returns null, and so does Instancja.
        /// </summary>
        private static KonfiguracjaEmulatorow _konfiguracjaEmulatorow =
            (KonfiguracjaEmulatorow)ConfigurationManager.GetSection("EmulatoryUslug");

        /// <summary>
        /// Kolekcja konfuguracji emulatorów.
        /// </summary>
        public static KonfiguracjaEmulatorow Instancja
        {
            get { return _konfiguracjaEmulatorow; }
        }

        /// <summary>
        /// Prywatny konstruktor, wymagany do implementacji singletonu.
        /// </summary>
        private KonfiguracjaEmulatorow()
        {

        }

        /// <summary>
        /// Definicja kolekcji emulatorów.
        /// </summary>
        [ConfigurationProperty("Emulatory", IsRequired = true)]
        public KolekcjaEmulatorow KolekcjaEmulatorow
        {
            get { return (KolekcjaEmulatorow)this["Emulatory"]; }
        }
    }
}
