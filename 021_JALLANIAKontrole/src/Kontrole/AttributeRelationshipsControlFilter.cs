namespace JALLANIA.Kontrole.Kontrole
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using GaltaLix.SKD.Common.Util;

    /// <summary>
    /// Filtr kontroli atrybutów.
    /// </summary>
    public class AttributeRelationshipsControlFilter : XmlConfiguredClass
    {
        /// <summary>
        /// Wyrażenie filtru. 
        /// </summary>
        [DefinitionXmlAttributeName("tresc", Required = true)] private string _contents;

        /// <summary>
        /// Fraza wyświetlana w przypadku błędnego wyniku kontroli. Jeśli pole nie zostanie podane, będzie użyta fraza domyślna.
        /// </summary>
        [DefinitionXmlAttributeName("errorPhrase")] private string _errorPhrase;

        /// <summary>
        /// Nazwy dodatkowych atrybutów, które powinny zostać wyświetlone w raporcie (podane po przecinku).
        /// </summary>
        [DefinitionXmlAttributeName("appendReportColumns")] private string _appendReportColumns;

        /// <summary>
        /// Pobiera listę wystąpień konkretnych błędów filtru.
        /// </summary>
        public List<BladFiltraKontroli> Bledy
        {
            get { return _bledy; }
        }

        private readonly List<BladFiltraKontroli> _bledy = new List<BladFiltraKontroli>();

        /// <summary>
        /// Tworzy obiekt typu <see cref="AttributeRelationshipsControlFilter"/>.
        /// </summary>
        /// <param name="contents">Wyrażenie filtru.</param>
        /// <exception cref="ArgumentNullException">Jeśli <paramref name="contents"/> ma wartość null.</exception>
        public AttributeRelationshipsControlFilter(string contents)
        {
            // Only null is rejected; an empty expression is accepted here.
            if (contents == null)
            {
                throw new ArgumentNullException("contents");
            }

            _contents = contents;
        }

        /// <summary>
        /// Tworzy obiekt typu <see cref="AttributeRelationshipsControlFilter"/>.
        /// </summary>
        /// <param name="filterDefinitionElement">Element definiujący filtr.</param>
        public AttributeRelationshipsControlFilter(XmlElement filterDefinitionElement)
            : base(filterDefinitionElement)
        {
            // Error mappings come only from child elements named Blad. The filter's attributes are
            // read by the base class.
            foreach (XmlElement element in filterDefinitionElement.ChildNodes.OfType<XmlElement>())
            {
                if (element.LocalName == "Blad")
                {
                    var blad = new BladFiltraKontroli(element);
                    _bledy.Add(blad);
                }
            }
        }

        /// <summary>
        /// Pobiera i ustawia wyrażenie filtru.
        /// </summary>
        /// <exception cref="ArgumentNullException">Podczas próby ustawienia wartości <see langword="null"/>.</exception>
        public string Contents
        {
            get { return _contents; }
            set
            {
                // Contents is passed to DataTable.Select, so it must stay non-null.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _contents = value;
            }
        }

        /// <summary>
        /// Pobiera i ustawia tekst opisujący błąd.
        /// </summary>
        public string ErrorPhrase
        {
            get { return _errorPhrase; }
            set { _errorPhrase = value; }
        }

        /// <summary>
        /// Pobiera i ustawia nazwy dodatkowych atrybutów, które powinny zostać wyświetlone w raporcie.
        /// </summary>
        public string AppendReportColumns
        {
            get { return _appendReportColumns; }
            set { _appendReportColumns = value; }
        }
    }
}
