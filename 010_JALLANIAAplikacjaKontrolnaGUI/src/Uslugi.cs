/*
 * Maps the typUslugi section of the executable's configuration to typed objects: a Typ that
 * chooses HTTP or HTTPS, and for each of them a group of service endpoint values plus an optional
 * local certificate. Callers read UstawieniaSerwisow.Instance, whose Usluga property returns the
 * group that matches the chosen type.
 */
using System;
using System.Configuration;

namespace JALLANIA.AplikacjaKontrolnaGUI
{
    internal class UstawieniaSerwisow : ConfigurationSection
    {
        private static UstawieniaSerwisow _ustawieniaSerwisow;

        public static UstawieniaSerwisow Instance
        {
            get
            {
                // Loaded lazily on first access; if the section is missing or is not of this type,
                // the as cast leaves null and loading is tried again on the next access.
                if (_ustawieniaSerwisow == null)
                    LoadConfiguration();
                return _ustawieniaSerwisow;
            }
        }

        private static void LoadConfiguration()
        {
            _ustawieniaSerwisow = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).GetSection("typUslugi") as UstawieniaSerwisow;
        }

        [ConfigurationProperty("typ", IsRequired = true)]
        public TypElement Typ
        {
            get { return (TypElement)base["typ"]; }
        }

        public Usluga Usluga
        {
            get
            {
                // Any type other than Http or Https makes Usluga return null.
                switch (Typ.Value)
                {
                    case ETyp.Http:
                        return Http;
                    case ETyp.Https:
                        return Https;
                    default:
                        return null;
                }
            }
        }

        [ConfigurationProperty("http")]
        private Usluga Http
        {
            get
            {
                return (Usluga)base["http"];
            }
        }


        [ConfigurationProperty("https")]
        private Usluga Https
        {
            get
            {
                return (Usluga)base["https"];
            }
        }

    }

    internal class TypElement : ConfigurationElement
    {
        [ConfigurationProperty("value")]
        public ETyp Value
        {
            get
            {
                ETyp etyp;
                // Parsed case-insensitively, so "HTTPS" and "https" both give Https; a value that
                // matches no enum name falls back to Http.
                if (!Enum.TryParse(base["value"].ToString(), true, out etyp))
                    return ETyp.Http;
                return etyp;
            }

        }
    }

    /// <summary>
    /// Endpoint values for one transport: both endpoints are required, the certificate element is
    /// optional.
    /// </summary>
    internal class Usluga : ConfigurationElement
    {
        [ConfigurationProperty("weryfikacjaIntegralnosciEndpoint", IsRequired = true)]
        public UslugaElement WeryfikacjaIntegralnosciEndpoint
        {
            get { return (UslugaElement)base["weryfikacjaIntegralnosciEndpoint"]; }
        }

        [ConfigurationProperty("wynikiKontroliEndpoint", IsRequired = true)]
        public UslugaElement WynikiKontroliEndpoint
        {
            get { return (UslugaElement)base["wynikiKontroliEndpoint"]; }
        }


        [ConfigurationProperty("lokalnyCertyfikat", IsRequired = false)]
        public UslugaElement LokalnyCertyfikat
        {
            get { return (UslugaElement)base["lokalnyCertyfikat"]; }
        }
    }

    internal class UslugaElement : ConfigurationElement
    {
        [ConfigurationProperty("value", IsRequired = true)]
        public string Value
        {
            get { return (string)base["value"]; }
        }
    }
}
