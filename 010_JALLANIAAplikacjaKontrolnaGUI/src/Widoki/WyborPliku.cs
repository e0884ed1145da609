/*
 * File picker for GML or XML files. It starts in the shared last-used folder and saves the chosen
 * file's folder back to it.
 */
using System.IO;
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Wybór pliku dodawanego do listy; okno systemowe otwiera się w ostatnio wybranym katalogu.
    /// </summary>
    public class WyborPliku : OknoWyboruSciezki
    {
        public WyborPliku() : base("Dodaj plik", "Plik:")
        {
        }

        protected override void Przegladaj()
        {
            // The first filter shows .gml and .xml files together; the second shows every file.
            using (var okno = new OpenFileDialog { InitialDirectory = Settings.Default.OstatnioWybranyKatalog, Filter = "Pliki GML/XML|*.gml;*.xml|Wszystkie pliki|*.*" })
            {
                if (okno.ShowDialog(this) != DialogResult.OK)
                    return;
                Sciezka = okno.FileName;
                // Stores the file's folder rather than the file itself, so WyborKatalogu and the
                // next file dialog both start there.
                Settings.Default.OstatnioWybranyKatalog = Path.GetDirectoryName(okno.FileName);
                Settings.Default.Save();
            }
        }
    }
}
