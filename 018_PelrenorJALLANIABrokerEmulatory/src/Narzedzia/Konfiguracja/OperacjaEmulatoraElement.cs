using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja
{
    /// <summary>
    /// Element konfiguracji operacji emulatora.
    /// </summary>
    public class OperacjaEmulatoraElement : ConfigurationElement
    {
        /// <summary>
        /// Nazwa operacji.
        /// </summary>
        [ConfigurationProperty("Nazwa", IsRequired = true)]
        public string Nazwa
        {
            get { return (string)this["Nazwa"]; }
        }

        /// <summary>
        /// Lokalizacja pliku zawierającego operację.
        /// </summary>
        [ConfigurationProperty("Plik", IsRequired = false)]
        public string Lokalizacja
        {
            get { return (string)this["Plik"]; }
        }
    }
}
