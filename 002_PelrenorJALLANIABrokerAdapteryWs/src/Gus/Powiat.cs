/*
 * Maps each /GridDataSet/GridDataTable row of a GridDataSet XML string to a Powiat, taking Kod
 * from KodPowiatu, Nazwa from Powiat, and KodWojewodztwa as it is. Null or empty input returns
 * null, and a row missing any of these three elements makes reading Value throw.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Powiat : KodNazwa
    {
        public string KodWojewodztwa { get; set; }
        public string NazwaWojewodztwa { get; set; }

        public static Powiat[] PrzeczytajZGridDataSet(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;

            var p = XDocument.Parse(gridDataSet);
            return p.XPathSelectElements("/GridDataSet/GridDataTable").Select(
                d =>
                new Powiat
                {
                    Kod = d.XPathSelectElement("KodPowiatu").Value,
                    Nazwa = d.XPathSelectElement("Powiat").Value,
                    KodWojewodztwa = d.XPathSelectElement("KodWojewodztwa").Value,
                }).ToArray();
        }
    }
}
