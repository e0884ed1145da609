/*
 * Describes how to locate one certificate in a Windows certificate store: which location, which
 * store within it, how to search and what to search for. GrupaUslugElement uses it for both the
 * client and the service certificate, and all four attributes are required.
 */
using System.Configuration;
using System.Security.Cryptography.X509Certificates;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Konfiguracja certyfikatu.
    /// </summary>
    public class CertyfikatElement : ConfigurationElement
    {
        /// <summary>
        /// Lokalizacja kontenera certyfikatów.
        /// </summary>
        [ConfigurationProperty("LokalizacjaKontenera", IsRequired = true)]
        public StoreLocation LokalizacjaKontenera
        {
            get
            {
                // LokalizacjaKontenera picks CurrentUser or LocalMachine, and NazwaKontenera picks
                // the store inside it, such as My or Root; together they name one store to open.
                return (StoreLocation)this["LokalizacjaKontenera"];
            }
            set
            {
                this["LokalizacjaKontenera"] = value;
            }
        }

        /// <summary>
        /// Nazwa kontenera certyfikatów.
        /// </summary>
        [ConfigurationProperty("NazwaKontenera", IsRequired = true)]
        public StoreName NazwaKontenera
        {
            get
            {
                return (StoreName)this["NazwaKontenera"];
            }
            set
            {
                this["NazwaKontenera"] = value;
            }
        }

        /// <summary>
        /// Metoda wyszukania certyfikatu w kontenerze.
        /// </summary>
        [ConfigurationProperty("MetodaWyszukania", IsRequired = true)]
        public X509FindType MetodaWyszukania
        {
            get
            {
                // The X509FindType decides how Wartosc is interpreted, for example
                // FindBySubjectName treats it as a subject name and FindByThumbprint as a
                // thumbprint.
                return (X509FindType)this["MetodaWyszukania"];
            }
            set
            {
                this["MetodaWyszukania"] = value;
            }
        }

        /// <summary>
        /// Wartość dla wyszukania w kontenerze dla metody wybranej.
        /// </summary>
        [ConfigurationProperty("Wartosc", IsRequired = true)]
        public string Wartosc
        {
            get
            {
                return (string)this["Wartosc"];
            }
            set
            {
                this["Wartosc"] = value;
            }
        }
    }
}
