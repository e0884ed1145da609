/*
 * Holds an object identifier split into namespace, local id and optional version time, and parses
 * it from the report's colon-separated form. As in ElementWynikuKontroliIntegralnosci, the version
 * goes to XML as a current-culture string and is omitted when null.
 */
using System;
using System.Xml.Serialization;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class IdObiektu
    {
        public string PrzestrzenNazw { get; set; }

        public string LokalnyId { get; set; }

        [XmlIgnore]
        public DateTime? IdWersji { get; set; }

        [XmlElement("IdWersji")]
        public string SformatowanyIdWersji
        {
            get => IdWersji?.ToString();
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    IdWersji = null;
                    return;
                }

                IdWersji = DateTime.Parse(value);
            }
        }

        public bool ShouldSerializeSformatowanyIdWersji()
        {
            return IdWersji.HasValue;
        }

        /// <summary>
        /// Removes every occurrence of the fixed URN prefix, then splits into at most three parts
        /// so a version holding colons of its own, as a time of day does, stays whole. Example:
        /// "ns:abc" gives PrzestrzenNazw "ns", LokalnyId "abc" and no IdWersji; a version TryParse
        /// rejects is dropped silently.
        /// </summary>
        public static IdObiektu Parsuj(string identyfikator)
        {
            var idObiektu = new IdObiektu();

            identyfikator = identyfikator.Replace("urn:pzgik:id:", "");

            var elementy = identyfikator.Split(new[] { ':' }, 3);
            if (elementy.Length > 0)
            {
                idObiektu.PrzestrzenNazw = elementy[0];
            }

            if (elementy.Length > 1)
            {
                idObiektu.LokalnyId = elementy[1];
            }

            if (elementy.Length > 2 &&
                DateTime.TryParse(elementy[2], out var idWersji))
            {
                idObiektu.IdWersji = idWersji;
            }

            return idObiektu;
        }
    }
}
