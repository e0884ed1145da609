using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Editor of a code-to-name list kept in the client configuration (konfiguracja.json): one row
    /// a pair; rows without a code are dropped, a repeated code keeps its first row.
    /// </summary>
    public class OknoListy : Form
    {
        private readonly DataGridView dgvLista = new DataGridView
        {
            Dock = DockStyle.Fill,
            AllowUserToAddRows = true,
            AllowUserToDeleteRows = true,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            Name = "dgvLista"
        };

        public OknoListy(string tytul, string naglowekKlucza, string naglowekWartosci)
        {
            Text = tytul;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(560, 320);
            dgvLista.Columns.Add("Klucz", naglowekKlucza);
            dgvLista.Columns.Add("Wartosc", naglowekWartosci);

            // Zapisz only closes with OK; the caller reads the edited list afterwards.
            var btnZapisz = new Button { Text = "Zapisz", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 100 };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 100 };
            var panel = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            // Of two right-docked buttons the one added later docks first, so Anuluj sits at the
            // right edge with Zapisz left of it.
            panel.Controls.Add(btnZapisz);
            panel.Controls.Add(btnAnuluj);
            // The fill grid is added before the bottom panel so the panel docks first and the grid
            // takes only the space left.
            Controls.Add(dgvLista);
            Controls.Add(panel);
            CancelButton = btnAnuluj;
        }

        protected void UstawListe(Dictionary<string, string> lista)
        {
            dgvLista.Rows.Clear();
            // A null list shows as an empty grid.
            foreach (var pozycja in lista ?? new Dictionary<string, string>())
            {
                dgvLista.Rows.Add(pozycja.Key, pozycja.Value);
            }
        }

        protected Dictionary<string, string> PobierzListe()
        {
            var lista = new Dictionary<string, string>();
            // The placeholder new row at the bottom holds no data and is skipped.
            foreach (var wiersz in dgvLista.Rows.Cast<DataGridViewRow>().Where(w => !w.IsNewRow))
            {
                // Codes are trimmed before the duplicate check, so " 12" and "12" are the same
                // code and the first row wins.
                var klucz = System.Convert.ToString(wiersz.Cells[0].Value)?.Trim();
                if (!string.IsNullOrEmpty(klucz) && !lista.ContainsKey(klucz))
                {
                    // Values are not trimmed; an empty cell becomes "", never null.
                    lista.Add(klucz, System.Convert.ToString(wiersz.Cells[1].Value) ?? "");
                }
            }
            return lista;
        }
    }
}
