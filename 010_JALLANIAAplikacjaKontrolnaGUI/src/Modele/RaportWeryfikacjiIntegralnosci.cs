/*
 * Top of a mapped integrity report: a title and its controls, the list created in the constructor
 * and written to XML as Kontrola elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class RaportWeryfikacjiIntegralnosci
    {
        public RaportWeryfikacjiIntegralnosci()
        {
            Kontrole = new List<KontrolaIntegralnosci>();
        }

        public string Tytul { get; set; }

        [XmlArrayItem("Kontrola")]
        public List<KontrolaIntegralnosci> Kontrole { get; set; }
    }
}
