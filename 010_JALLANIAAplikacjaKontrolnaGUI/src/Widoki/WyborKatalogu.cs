/*
 * Folder picker for adding a directory's files. It starts in the last chosen folder and saves a
 * newly chosen one to user settings.
 */
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Wybór katalogu, którego pliki są dodawane do listy; zapamiętuje ostatnio wybrany katalog.
    /// </summary>
    public class WyborKatalogu : OknoWyboruSciezki
    {
        public WyborKatalogu() : base("Dodaj pliki z katalogu", "Katalog:")
        {
        }

        protected override void Przegladaj()
        {
            using (var okno = new FolderBrowserDialog { SelectedPath = Settings.Default.OstatnioWybranyKatalog })
            {
                // Cancelling the system dialog leaves both the path field and the saved folder
                // unchanged.
                if (okno.ShowDialog(this) != DialogResult.OK)
                    return;
                Sciezka = okno.SelectedPath;
                // Only folders picked with the dialog are remembered; a path typed into the field
                // is not saved. The setting is shared with WyborPliku.
                Settings.Default.OstatnioWybranyKatalog = okno.SelectedPath;
                Settings.Default.Save();
            }
        }
    }
}
