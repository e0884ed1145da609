/*
 * Describes one service entry of the adapter configuration: its name, its address and an optional
 * protection level. Instances are created by KolekcjaAdresowUslug, which keys the entries by
 * NazwaUslugi, so that value is what callers use to look an address up.
 */
using System.Configuration;
using System.Net.Security;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Konfiguracja adresu usługi.
    /// </summary>
    public class AdresUslugiElement : ConfigurationElement
    {
        /// <summary>
        /// Nazwa usługi.
        /// </summary>
        [ConfigurationProperty("NazwaUslugi", IsRequired = true)]
        public string NazwaUslugi 
        {
            get
            {
                return (string)this["NazwaUslugi"];
            }
            set
            {
                this["NazwaUslugi"] = value;
            }
        }

        /// <summary>
        /// Adres usługi.
        /// </summary>
        [ConfigurationProperty("AdresUslugi", IsRequired = true)]
        public string AdresUslugi
        {
            get
            {
                return (string)this["AdresUslugi"];
            }
            set
            {
                this["AdresUslugi"] = value;
            }
        }

        /// <summary>
        /// Poziom zabezpieczeń dla komunikacji z usługą.
        /// </summary>
        [ConfigurationProperty("PoziomZabezpieczen", IsRequired = false)]
        public ProtectionLevel? PoziomZabezpieczen
        {
            get
            {
                // The nullable cast lets the property hold null as well as a ProtectionLevel
                // value, matching that the attribute is optional.
                return (ProtectionLevel?)this["PoziomZabezpieczen"];
            }
            set
            {
                this["PoziomZabezpieczen"] = value;
            }
        }
    }
}
