using System.Text.RegularExpressions;

namespace JALLANIA.Kontrole
{
    public sealed class KonwerterIdentyfikatorowRcw : IKonwerterIdentyfikatorow
    {
        /// <summary>
        /// Defined alongside the reference pattern, but no method shown here matches against it.
        /// </summary>
        private const string WzorzecIdentyfikatora = "^PL\\.PZGiK\\.[0-9]{1,4}\\.RCiWN[:_][A-Fa-f0-9]{8}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{12}.*";
        private const string WzorzecReferencji = "^urn:pzgik:id:(PL\\.PZGiK\\.[0-9]{1,4}\\.RCiWN)[:_]([A-Fa-f0-9]{8}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{12}).*";

        public string GetObjectIdFromIdentifier(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
                return "";

            return KonwerturjNaPostawieWzorca(identifier);
        }

        public string GetObjectIdFromIdentifiers(string gmlId, string localId, string domain)
        {
            // gmlId może mieć format:
            // urn:pzgik:id:PL.PZGiK.202.RCiWN:A119C50D-0E98-4329-A114-E47819A42CA6_001
            if (Regex.IsMatch(gmlId, WzorzecReferencji, RegexOptions.IgnoreCase))
                return string.Format("{0}:{1}", domain, localId);

            // Jeżeli zmienią się reguły w klasie dostawcy danych i jedna tabela będzie używana
            // zarówno do obiektów Egb jak i Rcw, to zmianąźródłem danych będzie żądanie
            // danych Egb. Zmiana identyfikatorów na postać RCW:identyfikator obiektu jest
            // niepożądana. Dlatego uniemożliwiam wygenerowanie identyfikatora nie rozpoznanego
            // jako właściwy Rcw.
            return gmlId;
        }

        public string GetObjectIdFromHref(string href)
        {
            if (string.IsNullOrEmpty(href))
                return "";

            return KonwerturjNaPostawieWzorca(href);
        }

        private string KonwerturjNaPostawieWzorca(string referencja)
        {
            // Group 1 is the namespace, group 2 the UUID; for
            // urn:pzgik:id:PL.PZGiK.202.RCiWN:A119…_001 the result is PL.PZGiK.202.RCiWN:A119…,
            // with the trailing _001 dropped.
            Match match = Regex.Match(referencja, WzorzecReferencji, RegexOptions.IgnoreCase);
            if (match.Success && match.Groups.Count == 3)
                return string.Format("{0}:{1}", match.Groups[1].Value, match.Groups[2].Value);
            // Input that does not match is returned unchanged, not emptied.
            return referencja;
        }
    }
}
