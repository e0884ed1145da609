/*
 * These are the shapes filled from the batch JSON. A Pliki holds the file entries and one report
 * directory used by all of them.
 */
using System.Collections.Generic;

namespace JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej
{
    public class Plik
    {
        public string Sciezka { get; set; }
        
        public string IdTypPliku { get; set; }
        
        public string NazwaSzablonuProcesuKontroli { get; set; }
        
        /// <summary>
        /// The JSON key must use this exact spelling.
        /// </summary>
        public List<Srodowisko> Srodwiska { get; set; }
    }

    public class Pliki
    {
        public List<Plik> ListaPlikow { get; set; }
        
        public string SciezkaDoKataloguRaportow { get; set; }
    }
}
