/*
 * One named control from an integrity report with its results; the constructor creates the list,
 * and XML writes each entry as a Wynik element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class KontrolaIntegralnosci
    {
        public KontrolaIntegralnosci()
        {
            Wyniki = new List<WynikKontroliIntegralnosci>();
        }

        public string Nazwa { get; set; }

        [XmlArrayItem("Wynik")]
        public List<WynikKontroliIntegralnosci> Wyniki { get; set; }
    }
}
