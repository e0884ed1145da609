/*
 * Main window of the XML and GML validation application: it keeps the list of loaded files in a
 * grid bound to a BindingList of Plik and turns menu clicks into calls on the presenter, which
 * does the actual work. Commands in the top Akcje menu act on every row whose checkbox is ticked.
 * Commands in the per-row context menu act on _wybranyPlik, which PokazMenuAkcjiPliku sets just
 * before the menu opens. Calls to the integrity and control-result services are asynchronous;
 * their continuations run on the UI thread and report success or failure in message boxes.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using JALLANIA.AplikacjaKontrolna.Wspolne;
using JALLANIA.Kontrole;
using JALLANIA.AplikacjaKontrolnaGUI.Narzedzia;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Prezenterzy;
using JALLANIA.AplikacjaKontrolnaGUI.PrzetwarzanieWsadowe;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;
using Plik = JALLANIA.AplikacjaKontrolnaGUI.Modele.Plik;

using JALLANIA.AplikacjaKontrolnaGUI.Integralnosc;
using JALLANIA.AplikacjaKontrolnaGUI.WynikiKontroli;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
	/// <summary>
	/// <para>Klasa reprezentująca okno główne aplikacji.</para>
	/// </summary>
	public partial class OknoGlowne : Form, IOknoGlowne
	{
		#region Pola

		/// <summary>
		/// Presenter that receives every user action. It is built in the constructor with this
		/// window as its view.
		/// </summary>
		private readonly Prezenterzy.OknoGlowne _prezenter;

		/// <summary>
		/// Settings instance shared with the verification scheduler and the presenter, so a new
		/// report directory chosen here is the one they see.
		/// </summary>
		private readonly IUstawieniaAplikacji _ustawienia;

		/// <summary>
		/// Scheduler shared with the presenter; FormClosing asks it whether any verification is
		/// still running.
		/// </summary>
		private readonly IHarmonogramWeryfikacji _harmonogramWeryfikacji;

		/// <summary>
		/// Set when one of the two "add" drop-downs opens, so the shared type-item handler knows
		/// whether to add one file or a whole directory. It stays null until a drop-down has
		/// opened.
		/// </summary>
		private Action<TypPliku> _akcjaDodaniaPlikow;

		/// <summary>
		/// Row the context menu was last opened for; every context-menu handler works on this file.
		/// </summary>
		private Plik _wybranyPlik;

		/// <summary>
		/// Created on first use and then kept, so later openings show the same dialog instance.
		/// </summary>
		private PrzegladanieZlecenWeryfikacjiIntegralnosci _przegladanieZlecenWeryfikacjiIntegralnosci;

		#endregion

		#region Konstruktory i destruktory

		/// <summary>
		/// <para>Tworzy obiekt tego typu.</para>
		/// </summary>
		public OknoGlowne()
		{
			// Must run first so the controls exist before the presenter receives this view.
			InitializeComponent();

			// The same settings object is handed to the scheduler and the presenter, so all three
			// share one state.
			_ustawienia = new UstawieniaAplikacji();
			_harmonogramWeryfikacji = new HarmonogramWeryfikacji(_ustawienia);
			var dostawcaSzablonowKontroli = new DostawcaSzablonowKontroli();
			_prezenter = new Prezenterzy.OknoGlowne(this,
				new DostawcaProcesuKontroli(dostawcaSzablonowKontroli), _harmonogramWeryfikacji, _ustawienia);
			
			// Ustawienie etykiety przycisków w oknie dialogowym na polski
			MessageBoxManager.Yes = "Tak";
			MessageBoxManager.No = "Nie";
			// Paired with Unregister in FormClosing, which runs only when the close actually goes
			// ahead.
			MessageBoxManager.Register();
		}

		#endregion

		#region Metody i funkcje publiczne

		/// <summary>
		/// <para>Pobiera listę załadowanych plików.</para>
		/// </summary>
		public IList<Plik> Pliki
		{
			// The cast relies on the BindingList set in OknoGlowne_Load; before Load runs,
			// DataSource is null and so is this property.
			get { return (IList<Plik>) widokSiatkiPlikow.DataSource; }
		}

		#endregion

		#region Metody chronione

		/// <summary>
		/// <para>Zwalnia zasoby.</para>
		/// </summary>
		/// <param name="disposing"><para>_true_standardowe, _false_ w procesie finalizacji</para></param>
		protected override void Dispose(bool disposing)
		{
			// The components container is created by InitializeComponent and owns the context menu
			// strip.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Metody

		private void OknoGlowne_Load(object sender, EventArgs e)
		{
			// Columns are declared in the designer and bound through DataPropertyName, so
			// automatic generation would add duplicate columns.
			widokSiatkiPlikow.AutoGenerateColumns = false;
			// A BindingList raises change notifications, so Remove calls on Pliki update the grid
			// without a rebind.
			widokSiatkiPlikow.DataSource = new BindingList<Plik>();

			// Both "add" items get a drop-down listing every file type; they differ only in the
			// action stored when each one opens.
			var menuTypowPliku = UtworzMenuTypowPliku();
			dodajPlikToolStripMenuItem.DropDown = menuTypowPliku;
			// Mono's WinForms opens a drop-down shared by two items under the one that took it last: each gets its own.
			dodajPlikiZKataloguToolStripMenuItem.DropDown = UtworzMenuTypowPliku();
		}

		private void OknoGlowne_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The confirmation is asked only while verifications are unfinished; if none are
			// running the window closes with no prompt. Any answer except Yes cancels the close.
			if (!_harmonogramWeryfikacji.CzyZakonczonoWeryfikacje() &&
			    MessageBox.Show(Properties.Resources.ZamykanieAplikacji_Ostrzezenie,
			                    Properties.Resources.ZamykanieAplikacji_Tytul,
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
			    DialogResult.Yes)
			{
				e.Cancel = true;
			}
			
			// Another FormClosing handler could also have set Cancel, so this checks the final
			// value rather than the local decision.
			if (!e.Cancel)
			{
				MessageBoxManager.Unregister();
			}
		}

		private ToolStripDropDown UtworzMenuTypowPliku()
		{
			// Each item is labelled with the type name plus an ellipsis and carries its TypPliku
			// in Tag, which elementMenuTypowPliku_Click reads back.
			var menu = new ToolStripDropDownMenu();

			foreach (var typPliku in TypPliku.Wszystkie)
			{
				menu.Items.Add(String.Format("{0}...", typPliku.Nazwa), null, elementMenuTypowPliku_Click).Tag = typPliku;
			}

			return menu;
		}

		private void elementMenuTypowPliku_Click(object sender, EventArgs e)
		{
			// A click before either drop-down has opened has no action to run, so it is ignored.
			if (_akcjaDodaniaPlikow == null)
				return;

			var typPliku = (TypPliku) ((ToolStripItem) sender).Tag;
			_akcjaDodaniaPlikow(typPliku);
		}

		private void dodajPlikToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			_akcjaDodaniaPlikow = DodajPlik;
		}

		private void dodajPlikiZKataloguToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			_akcjaDodaniaPlikow = DodajPlikiZKatalogu;
		}

		private void DodajPlik(TypPliku typPliku)
		{
			using (var wyborPliku = new WyborPliku())
			{
				// The presenter is called only when the dialog ends with OK; cancelling adds
				// nothing.
				if (wyborPliku.ShowDialog(this) == DialogResult.OK)
				{
					_prezenter.DodajPlik(wyborPliku.Sciezka, typPliku);
				}
			}
		}

		private void DodajPlikiZKatalogu(TypPliku typPliku)
		{
			using (var wyborKatalogu = new WyborKatalogu())
			{
				if (wyborKatalogu.ShowDialog(this) == DialogResult.OK)
				{
					_prezenter.DodajPliki(wyborKatalogu.Sciezka, typPliku);
				}
			}
		}

		private void zaznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only the bound objects change. The grid shows the new checkbox state through data
			// binding.
			foreach (var plik in Pliki)
			{
				plik.CzyWybrany = true;
			}
		}

		private void odznaczWszystkieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (var plik in Pliki)
			{
				plik.CzyWybrany = false;
			}
		}

		private void usunPlikiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only rows that are ticked are removed, and only after the user answers Yes.
			if (MessageBox.Show(this, Resources.UsunieciePlikow_Pytanie,
			                    Resources.UsunieciePlikow_Tytul,
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// The matching files are copied into a new list first, because removing items from
				// Pliki while a Where query is still enumerating it would break that enumeration.
				foreach (var plik in new List<Plik>(Pliki.Where(plik => plik.CzyWybrany)))
				{
					Pliki.Remove(plik);
				}
			}
		}

		private void przegladajZleceniaWerIntToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_przegladanieZlecenWeryfikacjiIntegralnosci == null)
			{
				_przegladanieZlecenWeryfikacjiIntegralnosci = new PrzegladanieZlecenWeryfikacjiIntegralnosci();
			}
			// ShowDialog does not dispose the form when it closes, which is why the same instance
			// can be shown again.
			_przegladanieZlecenWeryfikacjiIntegralnosci.ShowDialog(this);
		}

		private void zalogujDoUslugJallaniaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (LogowanieDoUslugJallania logowanieDoUslugJallania = new LogowanieDoUslugJallania())
			{
				// These three commands start disabled in the designer and are enabled only after a
				// successful login. Nothing here disables them again.
				if (logowanieDoUslugJallania.ShowDialog(this) == DialogResult.OK)
				{
					zlecWerIntDlaWybranychToolStripMenuItem.Enabled = true;
					przegladajZleceniaWerIntToolStripMenuItem.Enabled = true;
					rejestrujNiepowodzeniaKontroli.Enabled = true;
				}
			}
		}

		private void pomocToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens Pomoc/index.html from the application's base directory, not from the current
			// working directory.
			Narzedzia.Powloka.Otworz(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
			                           "Pomoc", "index.html"));
		}

		private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var oProgramie = new OProgramie())
			{
				oProgramie.ShowDialog(this);
			}
		}

		private void widokSiatkiPlikow_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// A negative row index means the header row was clicked, and it has no file behind it.
			if (e.RowIndex < 0)
				return;

			var kolumnaAkcjiPliku = widokSiatkiPlikow.Columns[e.ColumnIndex];
			// Only the ">" button column opens the per-file menu; clicks in other columns do
			// nothing here.
			if (kolumnaAkcjiPliku == Column6) // kolumnaAkcjiPliku
			{
				PokazMenuAkcjiPliku(e.RowIndex);
			}
		}

		private void uruchomWeryfikacjeDlaWybranychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The files are handed over one by one in list order; this handler does not skip files
			// that are already being verified.
			foreach (var plik in Pliki.Where(t => t.CzyWybrany))
			{
				_prezenter.UruchomWeryfikacje(plik);
			}
		}

		private void anulujWeryfikacjeDlaWybranychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A single confirmation covers every ticked file; answering No cancels none of them.
			if (!PotwierdzAnulowanieWeryfikacji())
			{
				return;
			}
			foreach (var plik in Pliki.Where(t => t.CzyWybrany))
			{
				_prezenter.AnulujWeryfikacje(plik);
			}
		}

		private void zlecWerIntDlaWybranychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The Where query is lazy, so the ticked files are read when the presenter enumerates
			// the sequence, not at the moment of the click.
			_prezenter.ZlecWeryfikacjeIntegralnosciAsync(Pliki.Where(p => p.CzyWybrany)).ContinueWith(
				t =>
				{
					// A faulted task is handled first, because reading Result on it would throw
					// again. In that case the user gets only the error message.
					if (t.IsFaulted)
					{
						MessageBox.Show(this,
						                DajKomunikatBleduKomunikacjiZUslugaIntegralnosci(Resources.ZlecenieWerIntNiePowiodloSie),
						                Text,
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Error);
						return;
					}

					var komunikat = string.Format(Properties.Resources.ZleconoWerIntPlikow_Format, t.Result);
					MessageBox.Show(this, komunikat,
					                Resources.ZleconoWerIntPlikow_Tytul,
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
				}, 
				TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void zamknijToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void widokSiatkiPlikow_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			var kolumna = widokSiatkiPlikow.Columns[e.ColumnIndex];
			// Commits a checkbox click immediately, so CzyWybrany on the bound file is updated at
			// once rather than when the cell loses focus; the bulk commands read that property.
			if (kolumna == Column2) // kolumnaWyboru
			{
				widokSiatkiPlikow.EndEdit();
			}
		}

		private void widokSiatkiPlikow_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var kolumna = widokSiatkiPlikow.Columns[e.ColumnIndex];
			// The Lp. column has no bound property. Its text comes from the row position, so row
			// index 0 shows "1", and the numbering stays 1..n after the grid is sorted.
			if (kolumna == Column1) // kolumnaNrLp
			{
				e.Value = (e.RowIndex + 1).ToString();
				e.FormattingApplied = true;
			}
			else if (kolumna == Column4) // kolumnaNazwa
			{
				// The bound value is the full Sciezka; only the file name is shown, so
				// "C:\dane\a.gml" is displayed as "a.gml".
				e.Value = Path.GetFileName((string) e.Value);
				e.FormattingApplied = true;
			}
		}

		private void PokazMenuAkcjiPliku(int nrWiersza)
		{
			// The file is stored in _wybranyPlik before the menu opens, so whichever item is
			// clicked later acts on this row.
			var plik = _wybranyPlik = (Plik)widokSiatkiPlikow.Rows[nrWiersza].DataBoundItem;
			
			var czyZalogowano = StatusUslugiWeryfikacjiIntegralnosci.CzyZalogowano;
			// Status, PDF and CSV commands for integrity verification need both a login and an
			// order for this file in the Zlecone state.
			var czyZleconoWerInt = czyZalogowano &&
			                       plik.StatusZleceniaWeryfikacjiIntegralnosci ==
			                       StatusZleceniaWeryfikacjiIntegralnosci.Zlecone;

			// Templates can be set and verifications started only while the file is idle. The
			// topological variants also require an initial EGiB file type.
			ustawSzablonToolStripMenuItem.Enabled = plik.CzyBezczynny;
			var czyPlikEgbInicjalny = plik.Typ.CzyEgbInicjalny;
			ustawSzablonWerTopolToolStripMenuItem.Enabled = plik.CzyBezczynny && czyPlikEgbInicjalny;
			uruchomWeryfikacjeToolStripMenuItem.Enabled = plik.CzyBezczynny;
			uruchomWeryfikacjeTopolToolStripMenuItem.Enabled = plik.CzyBezczynny && czyPlikEgbInicjalny;
			var czyKontrolaTopologiczna = plik.CzyKontrolaTopologiczna();
			// A null result means no verification type is known for the file, so both cancel items
			// stay off. Otherwise only the item matching the running type can be enabled, and only
			// while the file is busy.
			if (!czyKontrolaTopologiczna.HasValue)
			{
				anulujWeryfikacjeToolStripMenuItem.Enabled = false;
				anulujWeryfikacjeTopolToolStripMenuItem.Enabled = false;
			}
			else if (czyKontrolaTopologiczna.Value)
			{
				anulujWeryfikacjeToolStripMenuItem.Enabled = false;
				anulujWeryfikacjeTopolToolStripMenuItem.Enabled = !plik.CzyBezczynny;
			}	
			else
			{
				anulujWeryfikacjeToolStripMenuItem.Enabled = !plik.CzyBezczynny;
				anulujWeryfikacjeTopolToolStripMenuItem.Enabled = false;
			}

			// Report items are worked out in priority order: a cancelled file gets no reports at
			// all, then an unknown verification type gets none, then only the items of the
			// matching type, each depending on whether that report exists. Example: not cancelled,
			// synt.-sem. type, RaportPdf set and RaportCsv null gives only the synt.-sem. PDF item
			// enabled.
			if (plik.CzyAnulowany)
			{
				pobierzRaportPdfTopolToolStripMenuItem.Enabled = false;
				pobierzRaportCsvTopolToolStripMenuItem.Enabled = false;

				pobierzRaportPdfToolStripMenuItem.Enabled = false;
				pobierzRaportCsvToolStripMenuItem.Enabled = false;
			}
			else if (!czyKontrolaTopologiczna.HasValue)
			{
				pobierzRaportPdfTopolToolStripMenuItem.Enabled = false;
				pobierzRaportCsvTopolToolStripMenuItem.Enabled = false;

				pobierzRaportPdfToolStripMenuItem.Enabled = false;
				pobierzRaportCsvToolStripMenuItem.Enabled = false;
			}
			else if (czyKontrolaTopologiczna.Value)
			{
				pobierzRaportPdfTopolToolStripMenuItem.Enabled = plik.RaportPdf != null;
				pobierzRaportCsvTopolToolStripMenuItem.Enabled = plik.RaportCsv != null;
				
				pobierzRaportPdfToolStripMenuItem.Enabled = false;
				pobierzRaportCsvToolStripMenuItem.Enabled = false;
			}
			else
			{
				pobierzRaportPdfTopolToolStripMenuItem.Enabled = false;
				pobierzRaportCsvTopolToolStripMenuItem.Enabled = false;

				pobierzRaportPdfToolStripMenuItem.Enabled = plik.RaportPdf != null;
				pobierzRaportCsvToolStripMenuItem.Enabled = plik.RaportCsv != null;
			}
			
			zlecWerIntToolStripMenuItem.Enabled = czyZalogowano && plik.CzyMoznaZlecicWeryfikacjeIntegralnosci;
			
			sprawdzStatusWerIntToolStripMenuItem.Enabled = czyZleconoWerInt;
			pobierzRaportPdfWerIntToolStripMenuItem.Enabled = czyZleconoWerInt;
			pobierzRaportCsvWerIntToolStripMenuItem.Enabled = czyZleconoWerInt;

			// The result-registration item is shown only for initial EGiB files, and is usable
			// only after logging in to the control-results service when the file allows metadata
			// registration.
			rejestrujWynikiKontroliToolStripMenuItem.Visible = plik.Typ.CzyEgbInicjalny;
			rejestrujWynikiKontroliToolStripMenuItem.Enabled = StatusUslugiWynikowKontroli.CzyZalogowano && plik.CzyMoznaRejestrowacMetadane;

			// The menu is positioned at the bottom-left corner of the clicked button cell, in grid
			// coordinates.
			var obszarKomorki = widokSiatkiPlikow.GetCellDisplayRectangle(Column6.Index, nrWiersza, true);
			akcjeNaPlikuContextMenuStrip.Show(widokSiatkiPlikow, obszarKomorki.Left, obszarKomorki.Bottom);
		}

		private void usunPlikToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, Resources.UsunieciePliku_Pytanie, Resources.UsunieciePliku_Tytul, 
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// Removes the file the menu was opened for, not the ticked ones.
				Pliki.Remove(_wybranyPlik);
			}
		}

		private void ustawSzablonToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var ustawSzablon = new UstawSzablon(_wybranyPlik, false))
			{
				if (ustawSzablon.ShowDialog(this) == DialogResult.OK)
				{
					// The control process replaces the file's old one only when the dialog ends
					// with OK.
					_wybranyPlik.ProcesKontroli = ustawSzablon.ProcesKontroli;
				}
			}
		}

		private void ustawSzablonTopolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var ustawSzablon = new UstawSzablon(_wybranyPlik, true))
			{
				// The dialog opens with the topological template preselected by this name; the
				// second constructor argument marks topological mode.
				ustawSzablon.NazwaWybranegoSzablonu = "EGIB - KONTROLE TOPOLOGICZNE";
				if (ustawSzablon.ShowDialog(this) == DialogResult.OK)
				{
					_wybranyPlik.ProcesKontroli = ustawSzablon.ProcesKontroli;
				}
			}
		}

		private void uruchomWeryfikacjeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_prezenter.UruchomWeryfikacje(_wybranyPlik);
		}

		private void uruchomWeryfikacjeTopolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_prezenter.UruchomWeryfikacjeTopologiczna(_wybranyPlik);
		}

		private void anulujWeryfikacjeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (PotwierdzAnulowanieWeryfikacji())
			{
				_prezenter.AnulujWeryfikacje(_wybranyPlik);	
			}
		}

		private void anulujWeryfikacjeTopolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the topological confirmation text, but calls the same presenter cancel method
			// as the synt.-sem. item.
			if (PotwierdzAnulowanieWeryfikacjiTopologicznej())
			{
				_prezenter.AnulujWeryfikacje(_wybranyPlik);	
			}
		}

		private void pobierzRaportPdfToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The designer wires both the synt.-sem. and the topological PDF items to this
			// handler. Which report is fetched is decided by the presenter from _wybranyPlik.
			_prezenter.PobierzRaportPdf(_wybranyPlik);
		}

		private void pobierzRaportCsvToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Shared in the same way by both CSV items.
			_prezenter.PobierzRaportCsv(_wybranyPlik);
		}

		private void zlecWerIntToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_prezenter.ZlecWeryfikacjeIntegralnosciAsync(_wybranyPlik).ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						MessageBox.Show(this,
						                DajKomunikatBleduKomunikacjiZUslugaIntegralnosci(Resources.ZlecenieWerIntNiePowiodloSie),
						                Text,
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Error);
						return;
					}

					var komunikat = string.Format(Properties.Resources.ZleconoWerIntPliku_Format, t.Result);
					MessageBox.Show(this, komunikat,
					                Properties.Resources.ZleconoWerIntPliku_Tytul,
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
				}, 
				TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void sprawdzStatusWerIntToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Looks up the integrity order by the id stored on the selected file. The item is
			// enabled only when that order is in the Zlecone state.
			_prezenter.DajZlecenieAsync(_wybranyPlik.IdZleceniaWeryfikacjiIntegralnosci).ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						MessageBox.Show(this,
						                DajKomunikatBleduKomunikacjiZUslugaIntegralnosci(
						                            Resources.SprawdzenieStatusuWerIntNiePowiodloSie),
						                Text,
						                MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					var zlecenie = t.Result;
					
					string statusWeryfikacji = "";
					// Any status not listed below leaves the status text empty, and the message is
					// still shown.
					switch (zlecenie.Status)
					{
						case StatusWeryfikacjiIntegralnosci.WKolejceDoWeryfikacji:
							statusWeryfikacji = Resources.StatusWeryfikacji_WKolejce;
							break;
						case StatusWeryfikacjiIntegralnosci.PodczasWeryfikacji:
							statusWeryfikacji = Resources.StatusWeryfikacji_WTrakcieWeryfikacji;
							break;
						case StatusWeryfikacjiIntegralnosci.WeryfikacjaZakonczona:
							statusWeryfikacji = Resources.StatusWeryfikacji_Zakonczona;
							break;
					}
					var komunikat = string.Format(Resources.StatusWerInt_Format, zlecenie.Id, statusWeryfikacji, zlecenie.DataZlecenia);
					MessageBox.Show(this, komunikat, Resources.StatusWerInt_Tytul,
					                MessageBoxButtons.OK, MessageBoxIcon.Information);
				}, 
				TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void pobierzRaportPdfWerIntToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The PDF and CSV handlers share one continuation, because both tasks return the same
			// result type.
			_prezenter.PobierzRaportPdfWerIntAsync(_wybranyPlik.IdZleceniaWeryfikacjiIntegralnosci).ContinueWith(
				FinalizujPobranieRaportuWerInt,
				TaskScheduler.FromCurrentSynchronizationContext());
		}
		
		private void pobierzRaportCsvWerIntToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_prezenter.PobierzRaportCsvWerIntAsync(_wybranyPlik.IdZleceniaWeryfikacjiIntegralnosci).ContinueWith(
				FinalizujPobranieRaportuWerInt, 
				TaskScheduler.FromCurrentSynchronizationContext());
		}

		private void FinalizujPobranieRaportuWerInt(Task<WynikPobraniaRaportuWerInt> task)
		{
			if (task.IsFaulted)
			{
				MessageBox.Show(this, DajKomunikatBleduKomunikacjiZUslugaIntegralnosci(Resources.PobranieRaportuWerIntNiePowiodloSie),
				                Text,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var wynik = task.Result;
			// Only these two outcomes show an informational message; any other result ends without
			// a message from this method.
			if (wynik == WynikPobraniaRaportuWerInt.WeryfikacjaNieZakonczylaSie)
			{
				MessageBox.Show(this, Resources.WerIntNieZakonczylaSie, Text,
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (wynik == WynikPobraniaRaportuWerInt.TrwaGenerowanieRaportuDlaZlecenia)
			{
				MessageBox.Show(this, Resources.TrwaGenerowanieRaportuWerInt, Text,
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog opens at the current report directory, and the setting changes only on
			// OK.
			using (var wyborKataloguRaportowNiezgodnosci = 
                                    new WyborKataloguRaportowNiezgodnosci(_ustawienia.KatalogRaportow))
			{
				if (wyborKataloguRaportowNiezgodnosci.ShowDialog(this) == DialogResult.OK)
				{
					_ustawienia.KatalogRaportow = wyborKataloguRaportowNiezgodnosci.Sciezka;
				}
			}
		}

		private void zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var zapiszPlikBatch = new SaveFileDialog
			                             	{
			                             		DefaultExt = "bat", 
			                             		Filter = "Batch file|*.bat"
			                             	})
			{
				if (zapiszPlikBatch.ShowDialog() == DialogResult.OK)
				{
					var generator = new GeneratorPlików(zapiszPlikBatch.FileName);
					// Rows are read in the grid's display order, so a sorted grid gives a
					// different order in the batch file than Pliki does.
					var iloscPozycji = widokSiatkiPlikow.Rows.Count;
					for (var nr = 0; nr < iloscPozycji; nr++)
					{
						// Cells[1] is the checkbox column (Column2); only ticked rows are added to
						// the generator.
						if ((bool) widokSiatkiPlikow.Rows[nr].Cells[1].Value) // kolumna z CheckBox
						{
							generator.DodajPlik((Plik) widokSiatkiPlikow.Rows[nr].DataBoundItem);
						}
					}

					// GenerujBatch returns text that describes a failure. An empty string is
					// treated as success.
					var wyjatek = generator.GenerujBatch(_ustawienia.KatalogRaportow);
					MessageBox.Show(wyjatek == String.Empty
					                	? "Wygenerowano poprawny plik"
					                	: String.Format("Nie udało się wygenerować pliku: {0}", wyjatek));
				}
			}
		}

		private bool PotwierdzAnulowanieWeryfikacji()
		{
			return MessageBox.Show(this, Properties.Resources.AnulowanieWeryfikacji_Pytanie, Properties.Resources.AnulowanieWeryfikacji_Tytul, 
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
					DialogResult.Yes;
		}

		private bool PotwierdzAnulowanieWeryfikacjiTopologicznej()
		{
			return MessageBox.Show(this, Properties.Resources.AnulowanieWeryfikacjiTopologicznej_Pytanie, Properties.Resources.AnulowanieWeryfikacji_Tytul,
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
					DialogResult.Yes;
		}

		private static string DajKomunikatBleduKomunikacjiZUslugaIntegralnosci(string blad)
		{
			// Puts the specific failure on the first line and the general no-communication notice
			// on the second.
			return string.Format("{0}\n{1}", blad, Resources.BrakKomunikacjiZUslugaIntegralnosci);
		}

		private void rejestrujWynikiKontroliToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Registers results for _wybranyPlik. The item is enabled only when
			// PokazMenuAkcjiPliku found the results service logged in and the file allows it.
			_prezenter.RejestrujWynikiKontroliAsync(_wybranyPlik).ContinueWith(
				t =>
				{
					if (t.IsFaulted)
					{
						MessageBox.Show(this,
						                DajKomunikatBleduKomunikacjiZUslugaWynikowKontroli(
						                            Resources.RejestracjaWynikowKontroliNiePowiodlaSie),
						                Text,
						                MessageBoxButtons.OK,
										MessageBoxIcon.Error);
						return;
					}

					var komunikat = string.Format(Resources.RejestracjaWynikowKontroli_Format, t.Result);
					MessageBox.Show(this, komunikat,
					                Resources.RejestracjaWynikowKontroli_Tytul,
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				}, 
				TaskScheduler.FromCurrentSynchronizationContext());
		}

		private static string DajKomunikatBleduKomunikacjiZUslugaWynikowKontroli(string blad)
		{
			return string.Format("{0}\n{1}", blad, Resources.BrakKomunikacjiZUslugaWynikowKontroli);
		}

		private static string DajKomunikatBleduKomunikacjiZUslugaNiepowodzenKontroli(string blad)
		{
			return string.Format("{0}\n{1}", blad, Resources.BrakKomunikacjiZUslugaNiepowodzenKontroli);
		}

		private void uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (var plik in Pliki.Where(t => t.CzyWybrany))
			{
				_prezenter.UruchomWeryfikacjeTopologiczna(plik);
			}
		}

		private void anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Uses the general cancellation question, not the topological one, and one answer
			// covers every ticked file.
			if (!PotwierdzAnulowanieWeryfikacji())
			{
				return;
			}
			foreach (var plik in Pliki.Where(t => t.CzyWybrany))
			{
				_prezenter.AnulujWeryfikacje(plik);
			}
		}

		private void rejestrujNiepowodzeniaKontroli_Click(object sender, EventArgs e)
		{
			using (var niepowodzenieKontroli = new NiepowodzenieKontroli())
			{
				// A description is sent only when the dialog ends with OK. It is not tied to any
				// file in the list.
				if (niepowodzenieKontroli.ShowDialog(this) == DialogResult.OK)
				{
					_prezenter.RejestrujNiepowodzenieKontroliAsync(
						niepowodzenieKontroli.Opis).ContinueWith(
						t =>
						{
							if (t.IsFaulted)
							{
								MessageBox.Show(this,
								                DajKomunikatBleduKomunikacjiZUslugaNiepowodzenKontroli(
								                            Resources.RejestracjaNiepowodzenKontroliNiePowiodlaSie),
								                Text,
								                MessageBoxButtons.OK,
												MessageBoxIcon.Error);
								return;
							}
							
							// On success the message is shown as it stands, not filled with the
							// task result.
							MessageBox.Show(this, Resources.RejestracjaNiepowodzenKontroli_Format,
							                Resources.RejestracjaNiepowodzenKontroli_Tytul,
											MessageBoxButtons.OK, MessageBoxIcon.Information);
						}, 
						TaskScheduler.FromCurrentSynchronizationContext());
				}
			}
		}

        #endregion
	}
}
