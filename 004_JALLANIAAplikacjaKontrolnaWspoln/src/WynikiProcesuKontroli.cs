/*
 * Read-only outcome of one run: the PDF and CSV report paths, null when a stage was skipped, and
 * whether the syntax controls passed.
 */
namespace JALLANIA.AplikacjaKontrolna.Wspolne
{

    public class WynikiProcesuKontroli
    {
        public WynikiProcesuKontroli(string raportPdf, string raportCsv, bool czyPoprawnaSkladnia)
        {
            RaportPdf = raportPdf;
            RaportCsv = raportCsv;
            CzyPoprawnaSkladnia = czyPoprawnaSkladnia;
        }

        public string RaportPdf { get; private set; }

        public string RaportCsv { get; private set; }

        public bool CzyPoprawnaSkladnia { get; private set; }
    }

}
