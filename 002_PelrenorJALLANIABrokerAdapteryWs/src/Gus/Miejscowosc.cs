/*
 * Parses a GridDataSet XML string into Miejscowosc records, one per /GridDataSet/GridDataTable
 * element. It returns null for a null or empty string and an empty array when no rows match.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Miejscowosc : KodNazwa
    {
        public string RodzajGminy { get; set; }
        public string KodGminy { get; set; }
        public string NazwaGminy { get; set; }
        public string KodPowiatu { get; set; }
        public string NazwaPowiatu { get; set; }
        public string KodWojewodztwa { get; set; }
        public string NazwaWojewodztwa { get; set; }

        public static Miejscowosc[] PrzeczytajZGridDataSet(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;

            var p = XDocument.Parse(gridDataSet);
            // Kod comes from KodStatystyczny. KodGminy3 is split into KodGminy (its first two
            // characters) and RodzajGminy (its third), so 123 yields 12 and 3. A missing element,
            // or a KodGminy3 shorter than three characters, makes the projection throw.
            return p.XPathSelectElements("/GridDataSet/GridDataTable").Select(
                d =>
                new Miejscowosc
                {
                    Kod = d.XPathSelectElement("KodStatystyczny").Value,
                    Nazwa = d.XPathSelectElement("Miejscowosc").Value,
                    KodWojewodztwa = d.XPathSelectElement("KodWojewodztwa").Value,
                    KodPowiatu = d.XPathSelectElement("KodPowiatu").Value,
                    KodGminy = d.XPathSelectElement("KodGminy3").Value.Substring(0, 2),
                    RodzajGminy = d.XPathSelectElement("KodGminy3").Value.Substring(2, 1),
                }).ToArray();
        }
    }
}
