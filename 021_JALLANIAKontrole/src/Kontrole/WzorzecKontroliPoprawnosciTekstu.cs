namespace JALLANIA.Kontrole.Kontrole
{
    using System;
    using System.Xml;
    using GaltaLix.SKD.Common.Util;

    /// <summary>
    /// Wzorzec kontroli poprawności tekstu.
    /// </summary>
    public class WzorzecKontroliPoprawnosciTekstu : XmlConfiguredClass
    {
        /// <summary>
        /// Określa nazwę atrybutu.
        /// </summary>
        [DefinitionXmlAttributeName("atrybut", Required = true)] private string _nazwaAtrybutu;

        /// <summary>
        /// Określa wzorzec, który ma zostać wykorzystany przy porównaniu.
        /// </summary>
        [DefinitionXmlAttributeName("wzorzec", Required = true)] private string _wzorzec;

        /// <summary>
        /// Określa warunek kontroli.
        /// </summary>
        [DefinitionXmlAttributeName("warunek")] private string _warunek;

        /// <summary>
        /// Inicjalizuje <see cref="WzorzecKontroliPoprawnosciTekstu"/>.
        /// </summary>
        public WzorzecKontroliPoprawnosciTekstu(string nazwaAtrybutu, string wzorzec)
        {
            // Both values are required because the check anchors the pattern and looks up the
            // attribute by name. An empty string is rejected the same way as null.
            if (string.IsNullOrEmpty(nazwaAtrybutu))
            {
                throw new ArgumentNullException("nazwaAtrybutu");
            }

            if (string.IsNullOrEmpty(wzorzec))
            {
                throw new ArgumentNullException("wzorzec");
            }

            _nazwaAtrybutu = nazwaAtrybutu;
            _wzorzec = wzorzec;
        }

        /// <summary>
        /// Inicjalizuje <see cref="WzorzecKontroliPoprawnosciTekstu"/>.
        /// </summary>
        public WzorzecKontroliPoprawnosciTekstu(XmlElement configurationElement)
            : base(configurationElement)
        {
        }

        /// <summary>
        /// Pobiera i ustawia nazwę atrybutu.
        /// </summary>
        public string NazwaAtrybutu
        {
            get { return _nazwaAtrybutu; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }

                _nazwaAtrybutu = value;
            }
        }

        /// <summary>
        /// Pobiera i ustawia wzorzec, który ma zostać wykorzystany przy porównaniu.
        /// </summary>
        public string Wzorzec
        {
            get { return _wzorzec; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new ArgumentNullException("value");
                }

                _wzorzec = value;
            }
        }

        /// <summary>
        /// Pobiera i ustawia warunek kontroli.
        /// </summary>
        public string Warunek
        {
            // An empty or null condition means the pattern applies to every row.
            get { return _warunek; }
            set { _warunek = value; }
        }
    }
}
