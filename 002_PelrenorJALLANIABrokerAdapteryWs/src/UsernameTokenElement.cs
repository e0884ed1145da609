/*
 * Holds the user name and password for a service group's UsernameToken credentials, referenced by
 * GrupaUslugElement.UsernameToken; both attributes are required once the element is present.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Zawiera konfigurację dla nazwy użytkownika i hasła.
    /// </summary>
    public class UsernameTokenElement : ConfigurationElement
    {
        /// <summary>
        /// Nazwa użytkownika.
        /// </summary>
        [ConfigurationProperty("NazwaUzytkownika", IsRequired = true)]
        public string NazwaUzytkownika {
            get
            {
                return (string) this["NazwaUzytkownika"];
            }
            set
            {
                this["NazwaUzytkownika"] = value;
            }
        }

        /// <summary>
        /// Hasło użytkownika USDZ.
        /// </summary>
        [ConfigurationProperty("Haslo", IsRequired = true)]
        public string Haslo {
            get
            {
                // The password is returned exactly as the attribute text; this code applies no
                // decoding or decryption.
                return (string) this["Haslo"];
            }
            set
            {
                this["Haslo"] = value;
            }
        }
    }
}
