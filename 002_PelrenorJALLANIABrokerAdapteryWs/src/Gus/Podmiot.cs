/*
 * Reads Podmiot records from an XML string by taking every direct child of the root named dane. It
 * copies nine same-named child elements into string properties, and null or empty input yields
 * null.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne.Gus
{
    public class Podmiot
    {
        public string Regon { get; set; }
        public string Nazwa { get; set; }
        public string Wojewodztwo { get; set; }
        public string Powiat { get; set; }
        public string Gmina { get; set; }
        public string Miejscowosc { get; set; }
        public string KodPocztowy { get; set; }
        public string Ulica { get; set; }
        public string Typ { get; set; }

        public static Podmiot[] PrzeczytajZXml(string gridDataSet)
        {
            if (String.IsNullOrEmpty(gridDataSet)) return null;

            var p = XDocument.Parse(gridDataSet);
            if (p.Root == null) return null;
            // The explicit string casts return null for an absent child element instead of
            // throwing. A row missing, say, Ulica still produces a Podmiot with Ulica set to null.
            // Only direct children of the root are read, not dane elements nested deeper.
            return p.Root.Elements("dane").Select(
                d =>
                    new Podmiot
                        {
                            Regon = (string)d.Element("Regon"),
                            Nazwa = (string)d.Element("Nazwa"),
                            Wojewodztwo = (string)d.Element("Wojewodztwo"),
                            Powiat = (string)d.Element("Powiat"),
                            Gmina = (string)d.Element("Gmina"),
                            Miejscowosc = (string)d.Element("Miejscowosc"),
                            KodPocztowy = (string)d.Element("KodPocztowy"),
                            Ulica = (string)d.Element("Ulica"),
                            Typ = (string)d.Element("Typ"),
                        }).ToArray();
        }
    }
}
