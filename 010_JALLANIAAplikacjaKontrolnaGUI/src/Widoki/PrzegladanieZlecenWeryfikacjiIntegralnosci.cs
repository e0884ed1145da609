/*
 * Lets the user pick a date range, search integrity-verification orders through the presenter, and
 * download a PDF or CSV report for the selected row. Both calls are asynchronous; their
 * continuations run on the UI thread, where they fill the grid or show a message. Each search gets
 * a fresh cancellation source, so an earlier, slower search cannot overwrite newer results.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Przegląd zleceń weryfikacji integralności z ostatnich 30 dni i otwieranie ich raportów, przez
    /// prezentera.
    /// </summary>
    public class PrzegladanieZlecenWeryfikacjiIntegralnosci : Form
    {
        private readonly Prezenterzy.PrzegladanieZlecenWeryfikacjiIntegralnosci _prezenter =
            new Prezenterzy.PrzegladanieZlecenWeryfikacjiIntegralnosci(new UstawieniaAplikacji());
        /// <summary>
        /// The range opens on the last seven days, which is inside the 30-day limit that Szukaj
        /// enforces.
        /// </summary>
        private readonly DateTimePicker _dataOd = new DateTimePicker { Location = new Point(40, 12), Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(-7) };
        private readonly DateTimePicker _dataDo = new DateTimePicker { Location = new Point(210, 12), Width = 130, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
        /// <summary>
        /// Single, full-row selection makes CurrentRow the one order the report buttons act on.
        /// </summary>
        private readonly DataGridView _zlecenia = new DataGridView
        {
            Location = new Point(12, 44), Size = new Size(560, 240), ReadOnly = true, AllowUserToAddRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        /// <summary>
        /// Not readonly because Szukaj replaces it on every search.
        /// </summary>
        private CancellationTokenSource _anulowanie = new CancellationTokenSource();

        public PrzegladanieZlecenWeryfikacjiIntegralnosci()
        {
            Text = "Zlecenia weryfikacji integralności";
            ClientSize = new Size(584, 326);
            StartPosition = FormStartPosition.CenterParent;
            var szukaj = new Button { Text = "Szukaj", Location = new Point(352, 11) };
            szukaj.Click += (s, e) => Szukaj();
            var pdf = new Button { Text = "Raport PDF", Location = new Point(12, 292), Width = 90 };
            // The report buttons pass a presenter method, so one routine handles both formats.
            pdf.Click += (s, e) => PobierzRaport(_prezenter.PobierzRaportPdfAsync);
            var csv = new Button { Text = "Raport CSV", Location = new Point(108, 292), Width = 90 };
            csv.Click += (s, e) => PobierzRaport(_prezenter.PobierzRaportCsvAsync);
            var zamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel, Location = new Point(497, 292) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Od:", Location = new Point(12, 16), AutoSize = true }, _dataOd,
                new Label { Text = "Do:", Location = new Point(182, 16), AutoSize = true }, _dataDo,
                szukaj, _zlecenia, pdf, csv, zamknij
            });
            CancelButton = zamknij;
        }

        private void Szukaj()
        {
            string blad = null;
            // The checks run in order and only the first failure is shown. If today is T, Od =
            // T-30 passes the last rule, while Od = T-31 fails it.
            if (_dataDo.Value.Date > DateTime.Today)
                blad = Resources.DataNieMozeBycPozniejszaOdBiezacej;
            else if (_dataOd.Value.Date > _dataDo.Value.Date)
                blad = Resources.DataOdNieMozeBycPozniejszaOdDatyDo;
            else if (_dataOd.Value.Date < DateTime.Today.AddDays(-30))
                blad = Resources.DataOdNieMozeBycWczesniejNiz30DniTemu;
            if (blad != null)
            {
                MessageBox.Show(this, blad, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A new search drops the answer of one still running.
            _anulowanie.Cancel();
            _anulowanie = new CancellationTokenSource();
            // The end is moved to midnight after the Do day, so that whole day lies before it.
            // With Od = Do = today, the range runs from today 00:00 to tomorrow 00:00.
            _prezenter.WyszukajZleceniaAsync(_dataOd.Value.Date, _dataDo.Value.Date.AddDays(1), _anulowanie.Token).ContinueWith(t =>
            {
                // A search whose token was cancelled by a newer one is ignored, so its results
                // never reach the grid.
                if (t.IsCanceled)
                    return;
                if (t.IsFaulted)
                {
                    MessageBox.Show(this, Resources.WyszukanieZlecenNiePowiodloSie, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Binds the grid to the returned orders. PobierzRaport later reads them back
                // through DataBoundItem.
                _zlecenia.DataSource = t.Result;
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void PobierzRaport(Func<ZlecenieWeryfikacjiIntegralnosci, Task<bool>> pobierz)
        {
            // CurrentRow is null for an empty grid, so clicking with no results does nothing and
            // shows no message.
            var zlecenie = _zlecenia.CurrentRow?.DataBoundItem as ZlecenieWeryfikacjiIntegralnosci;
            if (zlecenie == null)
                return;
            // Reports are requested only for finished verifications; any other status gets an
            // information message instead.
            if (zlecenie.Status != StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona)
            {
                MessageBox.Show(this, Resources.WerIntNieZakonczylaSie, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            pobierz(zlecenie).ContinueWith(t =>
            {
                // A false result means the report is not ready yet, which is not treated as an
                // error.
                if (t.IsFaulted)
                    MessageBox.Show(this, Resources.PobranieRaportuWerIntNiePowiodloSie, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else if (!t.Result)
                    MessageBox.Show(this, Resources.TrwaGenerowanieRaportuWerInt, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
