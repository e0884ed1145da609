/*
 * Lets the user choose a control template for a file and select which of its processors will run.
 * The presenter receives this view and provides the template names, the current template and a
 * tree of environments and processors. The form mirrors that tree in a TreeView whose nodes carry
 * the model nodes in Tag. On OK, the check marks are copied back into those model nodes before the
 * presenter updates ProcesKontroli. Template names are loaded in OnLoad rather than in the
 * constructor, so a NazwaWybranegoSzablonu set by the caller between construction and showing is
 * honoured.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GaltaLix.SKD.Common.BusinessLogic.Control;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;
using JALLANIA.Kontrole;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    /// <summary>
    /// Wybór szablonu kontroli pliku (synt.-sem. albo topologicznego) i jego procesorów kontroli, przez
    /// prezentera: lista szablonów typu pliku, drzewko środowisk i procesorów z polami wyboru. OK zapisuje
    /// wybór procesorów w ProcesKontroli, który okno główne przypisuje plikowi.
    /// </summary>
    public class UstawSzablon : Form, IUstawSzablon
    {
        private readonly Prezenterzy.UstawSzablon _prezenter;
        /// <summary>
        /// Chooses the window title and whether OnLoad asks for the fixed topological template
        /// group or the default list.
        /// </summary>
        private readonly bool _czyTopologiczny;
        private readonly ComboBox _szablony = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 28), Width = 456 };
        private readonly TreeView _drzewko = new TreeView { CheckBoxes = true, Location = new Point(12, 60), Size = new Size(456, 300) };
        private readonly Button _ok = new Button { Text = "OK", Location = new Point(312, 370) };
        /// <summary>
        /// The same model objects that are stored in the TreeView nodes' Tag. Zatwierdz relies on
        /// this shared identity to hand the user's choices to the presenter.
        /// </summary>
        private IEnumerable<WezelDrzewkaWeryfikacji> _wezly;

        public UstawSzablon(Plik plik, bool czyTopologiczny)
        {
            Plik = plik;
            // Starts from the file's current process, which stays in place unless another template
            // is picked.
            ProcesKontroli = plik.ProcesKontroli;
            _czyTopologiczny = czyTopologiczny;
            _prezenter = new Prezenterzy.UstawSzablon(this, new DostawcaProcesuKontroli(new DostawcaSzablonowKontroli()));

            Text = czyTopologiczny ? "Szablon weryfikacji topologicznej" : "Szablon weryfikacji synt.-sem.";
            ClientSize = new Size(480, 404);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            var anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(393, 370) };
            _ok.Click += (s, e) => Zatwierdz();
            _szablony.SelectedIndexChanged += (s, e) => WybierzSzablon((string) _szablony.SelectedItem);
            // The Action check keeps programmatic Checked changes, such as those made below, from
            // being handled as user clicks.
            _drzewko.AfterCheck += (s, e) =>
            {
                // A check made by the user on a group or environment is passed on to everything under it.
                if (e.Action != TreeViewAction.Unknown)
                    foreach (TreeNode dziecko in e.Node.Nodes)
                        dziecko.Checked = e.Node.Checked;
            };
            Controls.AddRange(new Control[] { new Label { Text = "Szablon kontroli:", Location = new Point(12, 8), AutoSize = true }, _szablony, _drzewko, _ok, anuluj });
            CancelButton = anuluj;
        }

        public Plik Plik { get; }

        public ControlProcess ProcesKontroli { get; set; }

        /// <summary>
        /// Nazwa szablonu wybranego na starcie (bez względu na wielkość liter); bez niej szablon
        /// bieżącego procesu kontroli pliku.
        /// </summary>
        public string NazwaWybranegoSzablonu { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The topological variant asks for a fixed named group of templates; the other calls
            // the overload without arguments.
            var nazwy = _czyTopologiczny ? _prezenter.DajNazwySzablonow("EGIB - KONTROLE TOPOLOGICZNE") : _prezenter.DajNazwySzablonow();
            _szablony.Items.AddRange(nazwy.Cast<object>().ToArray());
            var wybrana = NazwaWybranegoSzablonu ?? _prezenter.DajNazweWybranegoSzablonu();
            // FindIndex gives -1 when the wanted name is missing, and Math.Max below turns that
            // into the first template.
            var indeks = nazwy.FindIndex(n => string.Equals(n, wybrana, StringComparison.OrdinalIgnoreCase));
            // With no templates, OK stays disabled and nothing is selected, so the tree stays
            // empty and Zatwierdz cannot run with _wezly unset.
            _ok.Enabled = nazwy.Count > 0;
            if (nazwy.Count > 0)
                _szablony.SelectedIndex = Math.Max(indeks, 0);
        }

        private void WybierzSzablon(string nazwa)
        {
            // The file's own process is kept while its template stays chosen, with its selection of processors.
            if (!string.Equals(nazwa, _prezenter.DajNazweWybranegoSzablonu(), StringComparison.OrdinalIgnoreCase))
                _prezenter.ZmienSzablon(nazwa + ".xml");
            // ToList fixes one set of node objects, so the Tags in the tree and the list given to
            // the presenter are the same instances.
            _wezly = _prezenter.WczytajDrzewkoWeryfikacji().ToList();
            // BeginUpdate and EndUpdate stop the control from redrawing while it is cleared and
            // refilled.
            _drzewko.BeginUpdate();
            _drzewko.Nodes.Clear();
            foreach (var wezel in _wezly)
                _drzewko.Nodes.Add(UtworzWezel(wezel));
            _drzewko.ExpandAll();
            _drzewko.EndUpdate();
        }

        private static TreeNode UtworzWezel(WezelDrzewkaWeryfikacji wezel)
        {
            var wezelDrzewka = new TreeNode(wezel.Nazwa) { Tag = wezel };
            var wezelProcesora = wezel as WezelProcesoraKontroli;
            if (wezelProcesora != null)
            {
                // A processor node shows its severity after the name, for example "Name (critical
                // text)", and starts checked if it is already selected.
                wezelDrzewka.Text = string.Format("{0} ({1})", wezel.Nazwa, DajOpisTypu(wezelProcesora.TypWeryfikacji));
                wezelDrzewka.Checked = wezelProcesora.CzyWybrany;
            }
            var wezelZDziecmi = wezel as IWezelZDziecmi;
            if (wezelZDziecmi != null)
            {
                foreach (var dziecko in wezelZDziecmi.Dzieci)
                    wezelDrzewka.Nodes.Add(UtworzWezel(dziecko));
                // A parent is checked only when all its children are; a node with no children
                // counts as checked, because All is true for an empty set.
                wezelDrzewka.Checked = wezelDrzewka.Nodes.Cast<TreeNode>().All(n => n.Checked);
            }
            return wezelDrzewka;
        }

        private static string DajOpisTypu(TypWeryfikacji typWeryfikacji)
        {
            switch (typWeryfikacji)
            {
                case TypWeryfikacji.Niekrytyczna:
                    return Resources.WeryfikacjaNiekrytyczna;
                case TypWeryfikacji.Ostrzezenie:
                    return Resources.Ostrzezenie;
                // Any value other than the two named ones, including values added later, is shown
                // as critical.
                default:
                    return Resources.WeyfikacjaKrytyczna;
            }
        }

        private void Zatwierdz()
        {
            // Copies the tree into the model first, because AktualizujProcesKontroli reads the
            // CzyWybrany flags from _wezly.
            PrzepiszWybor(_drzewko.Nodes);
            _prezenter.AktualizujProcesKontroli(_wezly);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Walks every level depth-first. Only processor nodes receive a flag; the check marks on
        /// groups only drive the display.
        /// </summary>
        private static void PrzepiszWybor(TreeNodeCollection wezlyDrzewka)
        {
            foreach (TreeNode wezelDrzewka in wezlyDrzewka)
            {
                var wezelProcesora = wezelDrzewka.Tag as WezelProcesoraKontroli;
                if (wezelProcesora != null)
                    wezelProcesora.CzyWybrany = wezelDrzewka.Checked;
                PrzepiszWybor(wezelDrzewka.Nodes);
            }
        }
    }
}
