using System;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Login
{
    /// <summary>
    /// Login window: takes the user name and password for the chosen configuration. The broker
    /// services check them (UsernameToken) on each call; no sign-in service is asked here.
    /// </summary>
    public class OknoLogowania : Form
    {
        private readonly TextBox txtUzytkownik = new TextBox { Left = 110, Top = 12, Width = 200, Name = "txtUzytkownik" };
        /// <summary>
        /// The password is only masked on screen; its text is read as typed into the credentials.
        /// </summary>
        private readonly TextBox txtHaslo = new TextBox { Left = 110, Top = 40, Width = 200, Name = "txtHaslo", UseSystemPasswordChar = true };

        public OknoLogowania(string nazwaKonfiguracji)
        {
            Text = string.Format("Logowanie - konfiguracja {0}", nazwaKonfiguracji);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(324, 104);
            MaximizeBox = MinimizeBox = false;

            var btnZaloguj = new Button { Text = "Zaloguj", Left = 110, Top = 70, Width = 95, Name = "btnZaloguj" };
            // Anuluj closes with Cancel without touching LoginResult, which then stays null.
            var btnAnuluj = new Button { Text = "Anuluj", Left = 215, Top = 70, Width = 95, DialogResult = DialogResult.Cancel };
            btnZaloguj.Click += btnZaloguj_Click;

            Controls.AddRange(new Control[]
            {
                new Label { Text = "Użytkownik:", Left = 12, Top = 15, Width = 95 }, txtUzytkownik,
                new Label { Text = "Hasło:", Left = 12, Top = 43, Width = 95 }, txtHaslo,
                btnZaloguj, btnAnuluj
            });
            // Enter runs the same validating click handler; Escape cancels.
            AcceptButton = btnZaloguj;
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// Null after cancelling or closing the window; set only by a successful click.
        /// </summary>
        public LoginResult LoginResult { get; private set; }

        private void btnZaloguj_Click(object sender, EventArgs e)
        {
            // Only the user name is required; an empty password is accepted and sent as it is.
            if (string.IsNullOrEmpty(txtUzytkownik.Text))
            {
                MessageBox.Show(this, "Pole 'Użytkownik' nie może być puste.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoginResult = new LoginResult
            {
                IsLoggedIn = true,
                Credentials = new UserCredentials { UserName = txtUzytkownik.Text, Password = txtHaslo.Text }
            };
            // DialogResult OK tells the ShowDialog caller that LoginResult has been set.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
