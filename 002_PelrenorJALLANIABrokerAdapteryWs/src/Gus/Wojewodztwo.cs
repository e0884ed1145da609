/*
 * Parses each /GridDataSet/GridDataTable row of a GridDataSet XML string into a Wojewodztwo built
 * from its Kod and Nazwa children. It returns null for null or empty input.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Wojewodztwo : KodNazwa
    {

        public static Wojewodztwo[] PrzeczytajZGridDataSet(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;

            var p = XDocument.Parse(gridDataSet);
            return p.XPathSelectElements("/GridDataSet/GridDataTable").Select(
                d =>
                new Wojewodztwo
                {
                    Kod = d.XPathSelectElement("Kod").Value,
                    Nazwa = d.XPathSelectElement("Nazwa").Value,
                }).ToArray();
        }

    }
}
