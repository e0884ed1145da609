/*
 * Holds a group's base address, an optional DNS identity and the keyed collection of per-service
 * entries. That collection is declared as the default collection, so its add, remove and clear
 * items sit directly inside this element. The base address can be overridden at run time without
 * touching the loaded configuration.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Konfiguracja adresów usług.
    /// </summary>
    public class AdresyUslugElement : ConfigurationElement
    {
        /// <summary>
        /// Adres bazowy usług.
        /// </summary>
        [ConfigurationProperty("AdresBazowy", IsRequired = true)]
        public string AdresBazowy
        {
            get {
                // An override that is null or empty counts as absent, so the configured
                // AdresBazowy is returned. Any other override wins, even over a later assignment
                // through the setter.
                if (string.IsNullOrEmpty(_nadpisanyAdresBazowy))
                    return (string)this["AdresBazowy"];
                return _nadpisanyAdresBazowy;
            }
            set
            {
                this["AdresBazowy"] = value;
            }
        }

        private string _nadpisanyAdresBazowy;

        /// <summary>
        /// Dodaje nadpisanie adresu bazowego.
        /// </summary>
        public void NadpiszAdresBazowy(string adresBazowy)
        {
            // Passing null or an empty string removes the override.
            _nadpisanyAdresBazowy = adresBazowy;
        }

        /// <summary>
        /// Identyfikacja DNS.
        /// </summary>
        [ConfigurationProperty("IdentyfikacjaDns", IsRequired = false)]
        public string IdentyfikacjaDns
        {
            get
            {
                return (string)this["IdentyfikacjaDns"];
            }
            set
            {
                this["IdentyfikacjaDns"] = value;
            }
        }

        /// <summary>
        /// Kolekcja adresów usługi.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true, IsRequired = true)]
        public KolekcjaAdresowUslug KolekcjaAdresowUslug
        {
            get
            {
                return (KolekcjaAdresowUslug)this[""];
            }
        }
    }
}
