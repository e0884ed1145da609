using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Klasa do obslugi pojedynczego elementu konfiguracji klient ftp.
    /// </summary>
    public class KlientFtpEntry : ConfigurationElement
    {
        /// <summary>
        /// Rodzaj konfiguracji PKW lub NKW
        /// </summary>
        [ConfigurationProperty("RodzajKonfiguracji", IsRequired = true)]
        public string RodzajKonfiguracji
        {
            // This value is the collection key. Uploads match it by exact comparison with the
            // configuration name.
            get { return (string)this["RodzajKonfiguracji"]; }
            set { this["RodzajKonfiguracji"] = value; }
        }

        /// <summary>
        /// Adres serwera FTP (host[:port]/sciezka, bez przedrostka ftp://)
        /// </summary>
        [ConfigurationProperty("Adres", IsRequired = true)]
        public string Adres
        {
            get { return (string)this["Adres"]; }
            set { this["Adres"] = value; }
        }

        /// <summary>
        /// Nazwa uzytkownika klienta FTP
        /// </summary>
        [ConfigurationProperty("NazwaUzytkownika", IsRequired = true)]
        public string NazwaUzytkownika
        {
            get { return (string)this["NazwaUzytkownika"]; }
            set { this["NazwaUzytkownika"] = value; }
        }

        /// <summary>
        /// haslo pobrane z appconfiga
        /// </summary>
        [ConfigurationProperty("Haslo", IsRequired = true)]
        public string Haslo
        {
            get { return (string)this["Haslo"]; }
            set { this["Haslo"] = value; }
        }
    }
}
