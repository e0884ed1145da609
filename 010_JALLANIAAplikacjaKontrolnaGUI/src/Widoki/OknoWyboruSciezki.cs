using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Wspólny układ okien wyboru pliku i katalogu: pole ścieżki, przycisk "..." otwierający okno
    /// systemowe, OK i Anuluj. Wybraną ścieżkę czyta wywołujący z Sciezka.
    /// </summary>
    public abstract class OknoWyboruSciezki : Form
    {
        private readonly TextBox _sciezka = new TextBox { Location = new Point(12, 30), Width = 360 };

        protected OknoWyboruSciezki(string tytul, string etykieta)
        {
            Text = tytul;
            ClientSize = new Size(420, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var przegladaj = new Button { Text = "...", Location = new Point(378, 28), Width = 30 };
            przegladaj.Click += (s, e) => Przegladaj();
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(252, 64) };
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(333, 64) };
            Controls.AddRange(new Control[] { new Label { Text = etykieta, Location = new Point(12, 10), AutoSize = true }, _sciezka, przegladaj, ok, anuluj });
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        public string Sciezka
        {
            get { return _sciezka.Text; }
            protected set { _sciezka.Text = value; }
        }

        /// <summary>
        /// Otwiera okno systemowe wyboru i wpisuje wybraną ścieżkę.
        /// </summary>
        protected abstract void Przegladaj();
    }
}
