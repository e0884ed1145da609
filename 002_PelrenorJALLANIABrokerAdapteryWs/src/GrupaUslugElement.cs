/*
 * Configures one group of services: its name, which is the key in KolekcjaGrupUslug, whether calls
 * go to an emulator, which credentials to use and the addresses to call. Each credential switch
 * has a matching optional child element: CzyUsernameToken pairs with UsernameToken, and the two
 * certificate flags pair with CertyfikatKlienta and CertyfikatUslugi. The flags are required
 * attributes while the child elements are optional.
 */
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Konfiguracja grupy usług.
    /// </summary>
    public class GrupaUslugElement : ConfigurationElement
    {
        /// <summary>
        /// Nazwa grupy usług.
        /// </summary>
        [ConfigurationProperty("NazwaGrupyUslug", IsRequired = true)]
        public string NazwaGrupyUslug
        {
            get
            {
                return (string)this["NazwaGrupyUslug"];
            }
            set
            {
                this["NazwaGrupyUslug"] = value;
            }
        }

        /// <summary>
        /// Czy zamiast usług używać emulatora.
        /// </summary>
        [ConfigurationProperty("CzyEmulatorUslug", IsRequired = false, DefaultValue = false)]
        public bool CzyEmulatorUslug
        {
            get
            {
                // When absent the flag defaults to false, so real services are called.
                // KlientPosredniczacy reads it on every access to ServiceChannel, looking the
                // group up by name, and returns its emulator instead of the channel when it is
                // true.
                return (bool)this["CzyEmulatorUslug"];
            }
            set
            {
                this["CzyEmulatorUslug"] = value;
            }
        }

        /// <summary>
        /// Czy używać uwierzytelniania UsernameToken.
        /// </summary>
        [ConfigurationProperty("CzyUsernameToken", IsRequired = true)]
        public bool CzyUsernameToken
        {
            get
            {
                // Required, so a group must state explicitly whether UsernameToken credentials are
                // used; the name and password themselves come from the UsernameToken child
                // element.
                return (bool)this["CzyUsernameToken"];
            }
            set
            {
                this["CzyUsernameToken"] = value;
            }
        }

        /// <summary>
        /// Czy używać certyfikatu klienta.
        /// </summary>
        [ConfigurationProperty("CzyCertyfikatKlienta", IsRequired = true)]
        public bool CzyCertyfikatKlienta
        {
            get
            {
                return (bool)this["CzyCertyfikatKlienta"];
            }
            set
            {
                this["CzyCertyfikatKlienta"] = value;
            }
        }

        /// <summary>
        /// Czy używać certyfikatu usługi.
        /// </summary>
        [ConfigurationProperty("CzyCertyfikatUslugi", IsRequired = true)]
        public bool CzyCertyfikatUslugi
        {
            get
            {
                return (bool)this["CzyCertyfikatUslugi"];
            }
            set
            {
                this["CzyCertyfikatUslugi"] = value;
            }
        }

        /// <summary>
        /// Podmiot zaufanego certyfikatu serwera.
        /// </summary>
        [ConfigurationProperty("ZaufanyCertyfikat", IsRequired = false)]
        public string ZaufanyCertyfikat
        {
            get
            {
                // ZaufaneCertyfikaty.Aktywuj collects every non-empty value of this attribute
                // across all groups. It then accepts a server certificate whose Subject equals one
                // of them even when TLS validation reported errors, so the text must match the
                // certificate's Subject string exactly.
                return (string)this["ZaufanyCertyfikat"];
            }
            set
            {
                this["ZaufanyCertyfikat"] = value;
            }
        }

        /// <summary>
        /// Nazwa użytkownika i hasło.
        /// </summary>
        [ConfigurationProperty("UsernameToken", IsRequired = false)]
        public UsernameTokenElement UsernameToken
        {
            get
            {
                return (UsernameTokenElement)this["UsernameToken"];
            }
            set
            {
                this["UsernameToken"] = value;
            }
        }

        /// <summary>
        /// Certyfikat klienta.
        /// </summary>
        [ConfigurationProperty("CertyfikatKlienta", IsRequired = false)]
        public CertyfikatElement CertyfikatKlienta
        {
            get
            {
                // The same CertyfikatElement type serves both the client and the service
                // certificate; only the attribute name differs.
                return (CertyfikatElement)this["CertyfikatKlienta"];
            }
            set
            {
                this["CertyfikatKlienta"] = value;
            }
        }

        /// <summary>
        /// Certyfikat usługi.
        /// </summary>
        [ConfigurationProperty("CertyfikatUslugi", IsRequired = false)]
        public CertyfikatElement CertyfikatUslugi
        {
            get
            {
                return (CertyfikatElement)this["CertyfikatUslugi"];
            }
            set
            {
                this["CertyfikatUslugi"] = value;
            }
        }

        /// <summary>
        /// Adresy usług grupy.
        /// </summary>
        [ConfigurationProperty("AdresyUslug", IsRequired = true)]
        public AdresyUslugElement AdresyUslug
        {
            get
            {
                // Required child holding the base address, optional DNS identity and the
                // per-service address entries of this group.
                return (AdresyUslugElement)this["AdresyUslug"];
            }
            set
            {
                this["AdresyUslug"] = value;
            }
        }
    }
}
