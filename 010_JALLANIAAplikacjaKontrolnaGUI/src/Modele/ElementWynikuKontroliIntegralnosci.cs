/*
 * Holds one object named in an integrity result plus the optional time of its last version in the
 * repository. For XML the time goes through a string property written and read with the current
 * culture, left out when absent through the ShouldSerialize convention, and cleared when an empty
 * element is read.
 */
using System;
using System.Xml.Serialization;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class ElementWynikuKontroliIntegralnosci
    {
        public IdObiektu Obiekt { get; set; }

        [XmlIgnore]
        public DateTime? OstatniaWersjaObiektuWRepozytorium { get; set; }

        [XmlElement("OstatniaWersjaWRepozytorium")]
        public string SformatowanaOstatniaWersjaObiektuWRepozytorium
        {
            get => OstatniaWersjaObiektuWRepozytorium?.ToString();
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    OstatniaWersjaObiektuWRepozytorium = null;
                    return;
                }

                OstatniaWersjaObiektuWRepozytorium = DateTime.Parse(value);
            }
        }

        public bool ShouldSerializeSformatowanaOstatniaWersjaObiektuWRepozytorium()
        {
            return OstatniaWersjaObiektuWRepozytorium.HasValue;
        }
    }
}
