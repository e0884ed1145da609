using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze
{
    /// <summary>
    /// Klucz publiczny zaufanego certyfikatu, porównywany z kluczem, którym podpisano dokument.
    /// </summary>
    public class KluczPublicznyCertyfikatu
    {
        private readonly string _kluczPubliczny;

        private KluczPublicznyCertyfikatu(X509Certificate2 certyfikat)
        {
            _kluczPubliczny = certyfikat.GetPublicKeyString();
        }

        /// <summary>
        /// Tworzy klucz z certyfikatu (DER) zapisanego w Base64.
        /// </summary>
        public static KluczPublicznyCertyfikatu UtworzNaPodstawieCertyfikatuWPostaciBase64(string certyfikatBase64)
        {
            return new KluczPublicznyCertyfikatu(new X509Certificate2(Convert.FromBase64String(certyfikatBase64)));
        }

        /// <summary>
        /// Sprawdza, czy informacja o kluczu z podpisu (zawartość elementu KeyInfo, z certyfikatami
        /// w elementach X509Certificate) zawiera certyfikat z tym kluczem publicznym.
        /// </summary>
        public bool WalidujZgodnoscNaPostawieInformacjiOKluczu(string informacjaOKluczu)
        {
            if (string.IsNullOrEmpty(informacjaOKluczu))
                return false;

            var dokument = new XmlDocument();
            dokument.LoadXml("<KeyInfo>" + informacjaOKluczu + "</KeyInfo>");
            return dokument.GetElementsByTagName("X509Certificate", "http://www.w3.org/2000/09/xmldsig#")
                .OfType<XmlElement>()
                .Select(element => new X509Certificate2(Convert.FromBase64String(element.InnerText.Trim())))
                .Any(certyfikat => certyfikat.GetPublicKeyString() == _kluczPubliczny);
        }
    }
}
