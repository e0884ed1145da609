/*
 * A verification-tree node with no children, for one control, holding whether it is selected and
 * its verification type, both changeable after construction.
 */
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class WezelProcesoraKontroli : WezelDrzewkaWeryfikacji
    {
        public WezelProcesoraKontroli(string id, string nazwa, bool czyWybrany, TypWeryfikacji typWeryfikacji)
            : base(id, nazwa)
        {
            CzyWybrany = czyWybrany;
            TypWeryfikacji = typWeryfikacji;
        }

        public bool CzyWybrany { get; set; }

        public TypWeryfikacji TypWeryfikacji { get; set; }
    }
}
