using System.Reflection;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// "O programie": the program's name, logo and version.
    /// </summary>
    public class OknoOProgramie : Form
    {
        public OknoOProgramie()
        {
            Text = "O programie";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 120);
            var btnOk = new Button { Text = "OK", Left = 250, Top = 84, Width = 100, DialogResult = DialogResult.OK };
            // The version shown is the executing assembly's version, from its assembly version
            // attribute.
            Controls.AddRange(new Control[]
            {
                new PictureBox { Image = Properties.Resources.LOGO50, Left = 10, Top = 10, Width = 50, Height = 50, SizeMode = PictureBoxSizeMode.Zoom },
                new Label { Text = "Klient Brokera JALLANIA", Left = 70, Top = 12, Width = 280, Font = new System.Drawing.Font(Font.FontFamily, 12f) },
                new Label { Text = string.Format("Wersja aplikacji: {0}", Assembly.GetExecutingAssembly().GetName().Version), Left = 70, Top = 44, Width = 280 },
                btnOk
            });
            // Enter closes with OK; no CancelButton is set, so Escape does nothing.
            AcceptButton = btnOk;
        }
    }
}
