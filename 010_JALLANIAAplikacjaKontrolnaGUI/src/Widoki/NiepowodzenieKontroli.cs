/*
 * Collects a free-text reason in a fixed dialog that the caller reads through Opis after OK. Both
 * buttons close the dialog through their DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Opis powodu nieprzekazania danych EGiB, rejestrowany przez okno główne w usłudze wyników kontroli.
    /// </summary>
    public class NiepowodzenieKontroli : Form
    {
        private readonly TextBox _opis = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new Point(12, 30), Size = new Size(396, 120) };

        public NiepowodzenieKontroli()
        {
            Text = "Powód nieprzekazania danych EGiB do CR JALLANIA";
            ClientSize = new Size(420, 196);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 160) };
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(333, 160) };
            Controls.AddRange(new Control[] { new Label { Text = "Opis:", Location = new Point(12, 10), AutoSize = true }, _opis, ok, anuluj });
            // Only Esc is bound (to Anuluj); no AcceptButton is set.
            CancelButton = anuluj;
        }

        /// <summary>
        /// Returns the text exactly as typed, possibly empty, because nothing here checks it.
        /// </summary>
        public string Opis
        {
            get { return _opis.Text; }
        }
    }
}
