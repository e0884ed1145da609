/*
 * Exposes the KlientFtp section of the application configuration as one static instance. Its
 * unnamed default collection holds the KlientFtpEntry elements, which
 * UmiescZawiadomieniaNaSerwerzeFtp scans by configuration kind.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Obsluga konfiguracji klienta ftp
    /// </summary>
    public class KonfiguracjaKlientaFtp : ConfigurationSection
    {
        /// <summary>
        /// Instancja
        /// </summary>
        private static readonly KonfiguracjaKlientaFtp instancja = (KonfiguracjaKlientaFtp) ConfigurationManager.GetSection("KlientFtp");

        /// <summary>
        /// Instancja
        /// </summary>
        public static KonfiguracjaKlientaFtp Instancja
        {
            // The section is loaded once, when the class is first used;
            // ConfigurationManager.GetSection yields null when the section is not declared.
            get { return instancja; }
        }

        /// <summary>
        /// Konstruktor prywatny
        /// </summary>
        private KonfiguracjaKlientaFtp()
        {
        }

        /// <summary>
        /// konfiguracje
        /// </summary>
        [ConfigurationProperty("", IsRequired = true, IsDefaultCollection = true)]
        public KlientFtpEntryCollection Configurations
        {
            // The empty property name together with IsDefaultCollection lets the entries sit
            // directly inside the section element.
            get { return (KlientFtpEntryCollection)this[""]; }
            set { this[""] = value; }
        }
    }
}
