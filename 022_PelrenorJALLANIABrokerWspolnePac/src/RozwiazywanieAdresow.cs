using Pelrenor.JALLANIA.Broker.Wspolne.ObiektyPomocnicze;
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.Wspolne.PaczkaZawiadomienia
{
    /// <summary>
    ///  Statyczna klasa zawierająca metody umożliwiające przekształcenie adresów.
    ///  Umożliwiają one na przykład przekształcenie adresu internetowego na plik występujący w systemie
    ///  lokalnym, co ma miejsce przy parsowaniu plików XML.
    /// </summary>
    public static class RozwiazywanieAdresow
    {
        /// <summary>
        ///  Metoda ustawia parę klucz - wartość określającą zastępstwo dla adresu wskazanego w kluczu.
        ///  Podmiana ma miejsce przy otwieraniu dokumentów pakietu XML i służy nie ściąganiu zewnętrznych
        ///  dokumentów opisowych(XSD) z internetu.
        /// </summary>
        public static void UstawMapowanie(Dictionary<string, string> mapowanie)
        {
            // The indexer assignment overwrites any existing entry for this host, so calling this
            // twice or on a prefilled dictionary never throws on duplicate keys.
            mapowanie["schemas.opengis.net"] =
                LokalizacjaAplikacji.ZwrocPodkatalogAplikacji("xsd", "schemas.opengis.net");

            // Keys are bare host names with no scheme or path, so the caller must match on the
            // host part of a schema address.
            mapowanie["www.w3.org"] =
                LokalizacjaAplikacji.ZwrocPodkatalogAplikacji("xsd", "www.w3.org");
        }
    }
}
