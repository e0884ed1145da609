/*
 * One result of an integrity control: object kind, phrase, outcome, severity and the objects it
 * names, as filled by UtworzWynik in the WCF adapter. The flag is true when any element line there
 * carried a repository-version part.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class WynikKontroliIntegralnosci
    {
        public WynikKontroliIntegralnosci()
        {
            Elementy = new List<ElementWynikuKontroliIntegralnosci>();
        }

        public string RodzajObiektu { get; set; }

        public TypWeryfikacji TypWeryfikacji { get; set; }

        public EWynikKontroliWeryfikacjiIntegralnosci Wynik { get; set; }

        public string Fraza { get; set; }

        [XmlArrayItem("Element")]
        public List<ElementWynikuKontroliIntegralnosci> Elementy { get; set; }

        public bool CzyKontrolaWypelniaOstatniaWersjeObiektuWRepozytorium { get; set; }
    }
}
