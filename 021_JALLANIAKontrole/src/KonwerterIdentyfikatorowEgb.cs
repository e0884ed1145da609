/*
 * Converts identifiers to object ids by removing the "urn:pzgik:id:" prefix. It also cuts trailing
 * characters from full identifiers. The method that takes separate parts always throws.
 */
using System;

namespace JALLANIA.Kontrole
{
    public sealed class KonwerterIdentyfikatorowEgb : IKonwerterIdentyfikatorow
    {
        private const string UnwantedPrefix = "urn:pzgik:id:";

        /// <summary>
        /// Usuwa przedrostek urn:pzgik:id: i wersjonowanie.
        /// </summary>
        public string GetObjectIdFromIdentifier(string identifier)
        {
            if (string.IsNullOrEmpty(identifier))
                return "";

            // Only strings longer than 20 characters are cut: a 25-character identifier keeps its
            // first 5 characters, and the prefix is then removed from what remains.
            if (identifier.Length > 20)
                identifier = identifier.Substring(0, identifier.Length - 20);

            return identifier.Replace(UnwantedPrefix, "");
        }

        public string GetObjectIdFromIdentifiers(string gmlId, string localId, string domain)
        {
            // Throws InvalidOperationException on every call, whatever the arguments.
            throw new InvalidOperationException(string.Format(
                "Konwerter {0} nie implementuje tej metody zgodnie z założeniami.", 
                typeof(KonwerterIdentyfikatorowEgb).Name));
        }

        public string GetObjectIdFromHref(string href)
        {
            if (string.IsNullOrEmpty(href))
                return "";

            // Unlike identifiers, hrefs keep their full length; only the prefix is removed.
            return href.Replace(UnwantedPrefix, "");
        }
    }
}
