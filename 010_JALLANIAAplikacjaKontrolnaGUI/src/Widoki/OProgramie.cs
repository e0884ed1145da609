/*
 * Builds the "O programie" dialog in code with a logo, a two-line label and a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Okno "O programie": logo, nazwa i wersja programu.
    /// </summary>
    public class OProgramie : Form
    {
        public OProgramie()
        {
            Text = "O programie";
            ClientSize = new Size(360, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 84) };
            Controls.AddRange(new Control[]
            {
                new PictureBox { Image = Resources.LOGO50, Location = new Point(12, 12), Size = new Size(50, 50) },
                new Label
                {
                    Text = "Aplikacja do walidacji plików XML i GML\nWersja " + Application.ProductVersion,
                    Location = new Point(74, 12), Size = new Size(274, 50)
                },
                ok
            });
            // Both Enter and Esc close the dialog with OK, since one button serves as accept and
            // cancel.
            AcceptButton = CancelButton = ok;
        }
    }
}
