/*
 * Input settings for NadzorcaProcesuKontroli: the source file path, its type, the prepared control
 * process and the report output folder.
 */
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class OpcjeProcesuKontroli
    {
        public string SciezkaDoPliku { get; set; }

        public TypPliku TypPliku { get; set; }
        
        public ControlProcess ProcesKontroli { get; set; }
        
        public string KatalogRaportow { get; set; }
    }

}
