/*
 * Reads the verification type of a control from the configuration XML, found through the control's
 * third Parent. An XPath picks the weryfikacja attribute nearest to the element whose id matches
 * the control. A missing attribute means Krytyczna. Documents are obtained through a factory keyed
 * by file path.
 */
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace JALLANIA.Kontrole
{
    /// <summary>
    ///     Metody dostarczające typ weryfikacji dla obiektu <see cref="ControlProcessorBase" />.
    /// </summary>
    public static class DostawcaTypuWeryfikacji
    {
        private static readonly FabrykaObiektowCzytanychZPliku<XmlDocument> FabrykaDokumentowXml =
            new FabrykaObiektowCzytanychZPliku<XmlDocument>(CzytajDokumentXml);

        /// <summary>
        ///     Dostarcza typ weryfikacji dla obiektu <see cref="ControlProcessorBase" />.
        /// </summary>
        /// <param name="procesorKontroli">Procesor kontroli.</param>
        /// <returns>Typ weryfikacji.</returns>
        public static TypWeryfikacji DajTypWeryfikacji(this ControlProcessorBase procesorKontroli)
        {
            // On the reverse ancestor-or-self axis, [1] selects the closest element that has the
            // attribute, so the control's own setting overrides its ancestors'.
            string sciezkaXPath = string.Format("//*[@id=\"{0}\"]/ancestor-or-self::*[@weryfikacja][1]/@weryfikacja",
                                               procesorKontroli.Id);
            string sciezkaDokumentuXml =
                procesorKontroli.Parent.Parent.Parent.ConfigurationXmlFilePath;
            var atrybut =
                FabrykaDokumentowXml.DajObiekt(sciezkaDokumentuXml).SelectSingleNode(sciezkaXPath) as
                XmlAttribute;

            // When no element with that id or no weryfikacja attribute is found, the default is
            // Krytyczna.
            if (atrybut == null)
                return TypWeryfikacji.Krytyczna;

            // Enum.Parse is case-sensitive here and throws ArgumentException for a value that
            // names no TypWeryfikacji member.
            return
                (TypWeryfikacji)
                System.Enum.Parse(typeof(TypWeryfikacji), atrybut.Value);
        }
        private static XmlDocument CzytajDokumentXml(string sciezka)
        {
            XmlDocument dokument = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            dokument.XmlResolver = null;
            dokument.Load(sciezka);
            return dokument;
        }
    }
}
