/*
 * Wraps an XmlDocument so that callers can pass an XDocument or an XmlDocument and get an
 * XmlDocument back, all through implicit conversions. A null converts to null in every direction.
 * Only the XDocument path builds a new document. The XmlDocument path wraps the given instance, so
 * changes made through either reference are shared.
 */
using System.Xml;
using System.Xml.Linq;

namespace Pelrenor.JALLANIA.Broker.Wspolne.XmlTools
{
    /// <summary>
    /// Dokument XML przyjmowany zarówno z XDocument, jak i z XmlDocument; białe znaki zostają
    /// zachowane, aby zapis nie naruszył złożonego podpisu.
    /// </summary>
    public class XmlDocumentEx
    {
        private readonly XmlDocument _dokument;

        private XmlDocumentEx(XmlDocument dokument)
        {
            _dokument = dokument;
        }

        public static implicit operator XmlDocumentEx(XDocument dokument)
        {
            if (dokument == null)
                return null;
            // PreserveWhitespace must be set before Load, or the whitespace is dropped while
            // reading.
            var wynik = new XmlDocument { PreserveWhitespace = true };
            using (var czytnik = dokument.CreateReader())
                wynik.Load(czytnik);
            return new XmlDocumentEx(wynik);
        }

        public static implicit operator XmlDocumentEx(XmlDocument dokument)
        {
            return dokument == null ? null : new XmlDocumentEx(dokument);
        }

        public static implicit operator XmlDocument(XmlDocumentEx dokument)
        {
            return dokument == null ? null : dokument._dokument;
        }

        public void Save(string lokalizacjaPliku)
        {
            _dokument.Save(lokalizacjaPliku);
        }
    }
}
