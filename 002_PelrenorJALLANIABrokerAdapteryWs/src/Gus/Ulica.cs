/*
 * Converts a GridDataSet XML string into Ulica records, one per GridDataTable row under the
 * GridDataSet root. It returns null for null or empty input.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Ulica : KodNazwa
    {
        public string Nazwa1 { get; set; }
        public string Nazwa2 { get; set; }
        public string Cecha { get; set; }
        public string KodMiejscowosci { get; set; }
        public string NazwaMiejscowosci { get; set; }
        public string RodzajGminy { get; set; }
        public string KodGminy { get; set; }
        public string NazwaGminy { get; set; }
        public string KodPowiatu { get; set; }
        public string NazwaPowiatu { get; set; }
        public string KodWojewodztwa { get; set; }
        public string NazwaWojewodztwa { get; set; }

        public static Ulica[] PrzeczytajZGridDataSet(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;

            var p = XDocument.Parse(gridDataSet);
            // Symbol becomes Kod and NazwaPelna becomes Nazwa, while Nazwa1, Nazwa2, Cecha and
            // KodStatystycznyMiejscowosci are copied as they stand. All six elements must be
            // present in every row, because XPathSelectElement returns null for a missing one and
            // reading its Value then throws.
            return p.XPathSelectElements("/GridDataSet/GridDataTable").Select(
                d =>
                new Ulica
                {
                    Kod = d.XPathSelectElement("Symbol").Value,
                    Nazwa = d.XPathSelectElement("NazwaPelna").Value,
                    Nazwa1 = d.XPathSelectElement("Nazwa1").Value,
                    Nazwa2 = d.XPathSelectElement("Nazwa2").Value,
                    Cecha = d.XPathSelectElement("Cecha").Value,
                    KodMiejscowosci = d.XPathSelectElement("KodStatystycznyMiejscowosci").Value,
                }).ToArray();
                    
        }
    }
}
