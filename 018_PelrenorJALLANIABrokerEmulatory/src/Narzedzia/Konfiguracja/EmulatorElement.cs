/*
 * Describes one configured emulator: a required Nazwa attribute, which KolekcjaEmulatorow uses as
 * the lookup key, and a nested Operacje collection of per-operation settings.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja
{
    public class EmulatorElement : ConfigurationElement
    {
        /// <summary>
        /// Nazwa emulatora.
        /// </summary>
        [ConfigurationProperty("Nazwa", IsRequired = true, IsKey = true)]
        public string Nazwa
        {
            // Because Nazwa is the key, each name must be unique within the Emulatory collection.
            get { return (string)this["Nazwa"]; }
        }

        /// <summary>
        /// Kolekcja operacji.
        /// </summary>
        [ConfigurationProperty("Operacje")]
        public KolekcjaOperacjiEmulatora KolekcjaOperacji
        {
            get { return (KolekcjaOperacjiEmulatora)this["Operacje"]; }
        }
    }
}
