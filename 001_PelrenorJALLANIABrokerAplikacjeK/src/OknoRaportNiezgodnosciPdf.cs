using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Points at the discrepancy report's PDF in the repository and opens it in the system's PDF
    /// viewer.
    /// </summary>
    public class OknoRaportNiezgodnosciPdf : Form
    {
        private readonly TextBox txtLokalizacja = new TextBox { Left = 10, Top = 10, Width = 500, ReadOnly = true, Name = "txtLokalizacja" };

        public OknoRaportNiezgodnosciPdf()
        {
            Text = "Raport niezgodności";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 76);
            var btnOtworz = new Button { Text = "Otwórz", Left = 300, Top = 40, Width = 100 };
            var btnZamknij = new Button { Text = "Zamknij", Left = 410, Top = 40, Width = 100, DialogResult = DialogResult.Cancel };
            btnOtworz.Click += btnOtworz_Click;
            Controls.AddRange(new Control[] { txtLokalizacja, btnOtworz, btnZamknij });
            CancelButton = btnZamknij;
        }

        public void UstawLokalizacjePlikuPdf(string lokalizacjaPlikuPdf)
        {
            txtLokalizacja.Text = lokalizacjaPlikuPdf;
        }

        private void btnOtworz_Click(object sender, EventArgs e)
        {
            try
            {
                // Mono's shell execute does not hand a document to xdg-open, so it is called directly there.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + txtLokalizacja.Text + "\"");
                else
                    Process.Start(txtLokalizacja.Text);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
