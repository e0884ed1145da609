/*
 * Folder picker for the report directory. It opens with the directory it is given and remembers
 * nothing between uses.
 */
using System.Windows.Forms;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Wybór katalogu raportów niezgodności, otwierany z bieżącym katalogiem.
    /// </summary>
    public class WyborKataloguRaportowNiezgodnosci : OknoWyboruSciezki
    {
        public WyborKataloguRaportowNiezgodnosci(string katalogRaportow) : base("Katalog raportów niezgodności", "Katalog raportów:")
        {
            Sciezka = katalogRaportow;
        }

        protected override void Przegladaj()
        {
            // The dialog starts from whatever the field holds now, including a path the user
            // typed.
            using (var okno = new FolderBrowserDialog { SelectedPath = Sciezka })
            {
                if (okno.ShowDialog(this) == DialogResult.OK)
                    Sciezka = okno.SelectedPath;
            }
        }
    }
}
