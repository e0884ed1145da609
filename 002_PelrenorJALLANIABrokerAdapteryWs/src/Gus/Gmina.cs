/*
 * Turns a GridDataSet XML string into an array of Gmina records, one per GridDataTable element
 * under the GridDataSet root. A null or empty string gives null, and no matching rows give an
 * empty array.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Gmina : KodNazwa
    {
        public string KodWojewodztwa { get; set; }
        public string NazwaWojewodztwa { get; set; }
        public string KodPowiatu { get; set; }
        public string NazwaPowiatu { get; set; }
        public string Rodzaj { get; set; }

        public static Gmina[] PrzeczytajZGridDataSet(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;
            var p = XDocument.Parse(gridDataSet);
            // The three-character KodGminy3 is split so that its first two characters become Kod
            // and its third becomes Rodzaj, so 123 gives Kod 12 and Rodzaj 3. Each named child
            // must exist, or reading Value throws.
            return p.XPathSelectElements("/GridDataSet/GridDataTable").Select(
                d =>
                new Gmina
                {
                    Kod = d.XPathSelectElement("KodGminy3").Value.Substring(0, 2),
                    Nazwa = d.XPathSelectElement("Gmina").Value,
                    Rodzaj = d.XPathSelectElement("KodGminy3").Value.Substring(2, 1),
                    KodWojewodztwa = d.XPathSelectElement("KodWojewodztwa").Value,
                    KodPowiatu = d.XPathSelectElement("KodPowiatu").Value
                }).ToArray();
        }

    }
}
