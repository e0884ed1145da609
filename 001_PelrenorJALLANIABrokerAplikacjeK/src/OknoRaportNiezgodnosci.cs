using System;
using System.Linq;
using System.Windows.Forms;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Discrepancy report written by the addressee when it returns a notification to its sender:
    /// a title and the discrepancies, one a line, each a message of the chosen type.
    /// </summary>
    public class OknoRaportNiezgodnosci : Form
    {
        private readonly TextBox txtTytul = new TextBox { Left = 110, Top = 10, Width = 400, Name = "txtTytul" };
        private readonly ComboBox cboTypKomunikatu = new ComboBox { Left = 110, Top = 38, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, Name = "cboTypKomunikatu" };
        private readonly TextBox txtNiezgodnosci = new TextBox { Left = 110, Top = 66, Width = 400, Height = 180, Multiline = true, ScrollBars = ScrollBars.Vertical, Name = "txtNiezgodnosci" };

        public OknoRaportNiezgodnosci()
        {
            Text = "Raport niezgodności";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(524, 292);
            // Items are the enum's member names, so each parses back with Enum.Parse.
            cboTypKomunikatu.Items.AddRange(Enum.GetNames(typeof(ETypKomunikatu)));
            // Preselecting index 0 keeps SelectedItem non-null for the cast and parse when the
            // report is read.
            cboTypKomunikatu.SelectedIndex = 0;

            // Zwróć only closes with OK; the caller must still handle a null report.
            var btnZwroc = new Button { Text = "Zwróć", Left = 300, Top = 256, Width = 100, DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Anuluj", Left = 410, Top = 256, Width = 100, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Tytuł:", Left = 10, Top = 13, Width = 95 }, txtTytul,
                new Label { Text = "Typ:", Left = 10, Top = 41, Width = 95 }, cboTypKomunikatu,
                new Label { Text = "Niezgodności:", Left = 10, Top = 69, Width = 95 }, txtNiezgodnosci,
                btnZwroc, btnAnuluj
            });
            CancelButton = btnAnuluj;
        }

        /// <summary>
        /// Null when no discrepancy was written.
        /// </summary>
        public RaportNiezgodnosci PobierzRaportNiezgodnosci()
        {
            // One type applies to every discrepancy in the report.
            var typKomunikatu = (ETypKomunikatu)Enum.Parse(typeof(ETypKomunikatu), (string)cboTypKomunikatu.SelectedItem);
            // Blank lines are skipped and the rest trimmed: "a", "", "  b " give two messages, "a"
            // and "b".
            var komunikaty = txtNiezgodnosci.Lines
                .Where(linia => !string.IsNullOrWhiteSpace(linia))
                .Select(linia => new Komunikat { Tresc = linia.Trim(), TypKomunikatu = typKomunikatu })
                .ToArray();

            if (komunikaty.Length == 0)
                return null;

            // The title is taken untrimmed and may be empty; all messages go into one section
            // named "Niezgodności".
            return new RaportNiezgodnosci
            {
                Tytul = txtTytul.Text,
                Sekcje = new[] { new SekcjaRaportu { Nazwa = "Niezgodności", ListaKomunikatow = komunikaty } }
            };
        }
    }
}
