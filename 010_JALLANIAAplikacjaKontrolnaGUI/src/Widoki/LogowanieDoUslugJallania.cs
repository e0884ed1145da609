/*
 * Shows a fixed-size login dialog and hands the typed login and password to its presenter on a
 * background task. The continuation returns to the UI thread, where the dialog either closes with
 * OK or shows an error and lets the user try again. A single cancellation source, created with the
 * form, ties the Anuluj button to the running login.
 */
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Logowanie do usług JALLANIA przez prezentera: OK kończy okno dopiero po udanym logowaniu,
    /// Anuluj przerywa logowanie w toku.
    /// </summary>
    public class LogowanieDoUslugJallania : Form
    {
        private readonly Prezenterzy.LogowanieDoUslugJallania _prezenter = new Prezenterzy.LogowanieDoUslugJallania();
        /// <summary>
        /// Lives as long as the form and is never replaced. Once Anuluj has cancelled it, every
        /// later login call would get an already-cancelled token.
        /// </summary>
        private readonly CancellationTokenSource _anulowanie = new CancellationTokenSource();
        private readonly TextBox _login = new TextBox { Location = new Point(90, 12), Width = 200 };
        private readonly TextBox _haslo = new TextBox { Location = new Point(90, 40), Width = 200, UseSystemPasswordChar = true };
        private readonly Button _ok = new Button { Text = "Zaloguj", Location = new Point(134, 74) };

        public LogowanieDoUslugJallania()
        {
            Text = "Logowanie do usług JALLANIA";
            ClientSize = new Size(302, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Anuluj both cancels the token and sets DialogResult to Cancel, so the dialog is
            // dismissed without waiting for the presenter.
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(215, 74) };
            anuluj.Click += (s, e) => _anulowanie.Cancel();
            _ok.Click += (s, e) => Zaloguj();
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Login:", Location = new Point(12, 15), AutoSize = true }, _login,
                new Label { Text = "Hasło:", Location = new Point(12, 43), AutoSize = true }, _haslo,
                _ok, anuluj
            });
            // Enter triggers the login. Because _ok has no DialogResult, the dialog stays open
            // until the continuation sets OK.
            AcceptButton = _ok;
            CancelButton = anuluj;
        }

        private void Zaloguj()
        {
            // Disabled so that a second click cannot start a parallel login while one is running.
            _ok.Enabled = false;
            _prezenter.Zaloguj(_login.Text, _haslo.Text, _anulowanie.Token).ContinueWith(t =>
            {
                // A cancelled login means Anuluj was used. Nothing on the form is touched, and the
                // button stays disabled.
                if (t.IsCanceled)
                    return;
                _ok.Enabled = true;
                if (t.IsFaulted)
                {
                    MessageBox.Show(this, Resources.LogowanieNiePowiodloSie, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Setting DialogResult here, on the UI thread thanks to the scheduler below, is
                // what closes the dialog after a successful login.
                DialogResult = DialogResult.OK;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
