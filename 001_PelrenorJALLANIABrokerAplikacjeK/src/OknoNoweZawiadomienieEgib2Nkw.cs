/*
 * This form collects what is needed to register an EGiB-to-NKW notification: a change identifier,
 * a sequence number, an addressee, a certificate, an XML notification file, and lists of extract
 * (wypis) and drawing (wyrys) files. On Load it fills the sequence number from the client
 * configuration. For both the addressee and the certificate, it shows a text box holding the key
 * in Tag when one entry is configured, or a combo box when several are. The register handler
 * checks inputs in a fixed order and stops at the first failure, then validates the XML file and
 * builds a package file. It registers the package directly or through FTP, stores its metadata
 * locally and advances the stored sequence number. Load creates the progress helper that the
 * register handler uses, so the handler relies on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using JALLANIA.Wspolne.Diagnostyka;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Okno do rejestracji zawiadomienia z EGiB do NKW
    /// </summary>
    public partial class OknoNoweZawiadomienieEgib2Nkw : Form
    {
        #region Atrybuty

        /// <summary>
        /// Created in the Load handler around pbPasekPostepu and started, stepped and ended by
        /// btnZaloguj_Click; it stays null until the form has loaded.
        /// </summary>
        private KontrolaPaskaPostepu _kontrolaPaskaPostepu;

        /// <summary>
        /// Set once in the constructor and read only when the FTP checkbox is ticked, where it is
        /// passed to the FTP upload helper.
        /// </summary>
        private readonly RodzajKonfiguracji _rodzajKonfiguracji;

        /// <summary>
        /// Logger dla bieżącej klasy
        /// </summary>
        private static readonly Dziennik logger = Dziennik.DajInstancje();
        #endregion Atrybuty

        #region Konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="rodzajKonfiguracji">Rodzaj konfiguracji</param>
        public OknoNoweZawiadomienieEgib2Nkw(RodzajKonfiguracji rodzajKonfiguracji)
        {
            _rodzajKonfiguracji = rodzajKonfiguracji;
            // Creates the controls and wires every event handler, including the Load handler that
            // finishes setting up the addressee, certificate and progress helper.
            this.InitializeComponent();
        }
        #endregion Konstruktory

        #region Zdarzenia kontrolek

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell an abandoned dialog from a successful registration,
            // which is the only path that sets OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each check below returns early with a message on failure, so nothing is uploaded or
        /// saved until all inputs pass. The outer finally still ends the progress bar on every
        /// exit.
        /// </summary>
        private void btnZaloguj_Click(object sender, EventArgs e)
        {
            try
            {
                this._kontrolaPaskaPostepu.Rozpocznij(6);
                this._kontrolaPaskaPostepu.UstawKrok("Walidacja parametrów");

                #region Walidacja danych wejściowych

                this._kontrolaPaskaPostepu.UstawKrok("Walidacja parametrów");

                // IsNullOrEmpty only rejects empty text; a value made only of spaces passes this
                // check.
                if (string.IsNullOrEmpty(txtNumerZmiany.Text))
                {
                    MessageBox.Show(this, "Pole 'Identyfikator zmiany' nie może być puste.", "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNumerZmiany.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txtNumerKolejny.Text))
                {
                    MessageBox.Show(this, "Pole 'Identyfikator kolejny' nie może być puste.", "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                int numerKolejny;
                // NumberStyles.Any with the current culture accepts a leading sign and the
                // culture's separators, so text such as "-3" parses and is left to the range check
                // below.
                if (!int.TryParse(txtNumerKolejny.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numerKolejny))
                {
                    MessageBox.Show(this, "Pole 'Numer kolejny' musi być liczbą naturalną.",
                        "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                // Rejects zero and negatives; for example "0" parses to 0 and stops here.
                if (numerKolejny < 1)
                {
                    MessageBox.Show(this, "Pole 'Numer kolejny' musi być liczbą naturalną większą od 0.",
                        "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                string identyfikatorAdresata = null;
                 // Uses the same Count > 1 test as Load, so the combo box is read only when Load
                 // made it visible. Otherwise the key that Load stored in txtAdresat.Tag is used.
                 if (KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych.Count > 1)
                {
                    if (cboAdresat.SelectedIndex < 0 || cboAdresat.SelectedItem == null)
                    {
                        MessageBox.Show(this, "Pole 'Adresat' musi mieć wybraną wartość z listy.",
                            "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.cboAdresat.Focus();
                        return;
                    }

                    // Items were built from the configured key/value pairs in Load, and Klucz is
                    // taken as the addressee identifier sent with the registration.
                    identyfikatorAdresata = ((ElementListy) cboAdresat.SelectedItem).Klucz;
                }
                else
                {
                    // With a single configured addressee, Tag holds its key; the as-cast yields
                    // null if Tag holds no string.
                    identyfikatorAdresata = this.txtAdresat.Tag as string;
                }

                string numerSeryjnyCertyfikatu = null;
                // Same pattern as the addressee: the combo box is used with several certificates,
                // and the Tag of the text box with one.
                if (KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1)
                {
                    if (cboCertyfikat.SelectedIndex < 0 || cboCertyfikat.SelectedItem == null)
                    {
                        MessageBox.Show(this, "Pole 'Certyfikat' musi mieć wybraną wartość z listy.",
                            "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.cboCertyfikat.Focus();
                        return;
                    }

                    numerSeryjnyCertyfikatu = ((ElementListy)this.cboCertyfikat.SelectedItem).Klucz;
                }
                else
                {
                    numerSeryjnyCertyfikatu = this.txtCertyfikat.Tag as string;
                }

                // The serial number selects the certificate handed to the package builder; a null
                // result ends the handler without moving focus.
                X509Certificate2 certyfikat = FunkcjePomocnicze.PobierzCertyfikatPoNumerzeSeryjnym(numerSeryjnyCertyfikatu);
                if (certyfikat == null)
                {
                    MessageBox.Show(this, "Certyfikat określony w polu 'Certyfikat' nie istnieje.",
                        "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Empty path check comes before File.Exists, so the two cases get different
                // messages.
                if (string.IsNullOrEmpty(txtGml.Text))
                {
                    MessageBox.Show(this, "Pole 'Plik zawiadomienia' nie może być puste.", "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtGml.Focus();
                    return;
                }
                if (!File.Exists(txtGml.Text))
                {
                    MessageBox.Show(this, "Wskazany plik zawiadomienia nie istnieje.", "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtGml.Focus();
                    return;
                }
                #endregion Walidacja danych wejściowych


                #region Sprawdzenie poprawności pliku EGIB2NKW
                this._kontrolaPaskaPostepu.UstawKrok("Walidacja pliku zawiadomienia");

                // A null report is treated as having no problems. Only messages of type Krytyczny
                // block registration; other message types let the process continue.
                SekcjaRaportu wynik = Wspolne.PaczkaZawiadomienia.Adapter.WalidujPlik(this.txtGml.Text, ETypZawiadomienia.Egib2Nkw);
                if (wynik != null)
                {
                    if (wynik.ListaKomunikatow.Any(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny))
                    {
                        // The count covers critical messages only; for example, a report with 5
                        // messages of which 3 are critical shows 3.
                        string komunikat = string.Format("We wskazanym pliku zawiadomienia znaleziono błędy krytyczne uniemożliwiające rejestrację zawiadomienia w JALLANIA. Liczba znalezionych błędów: {0}.\r\nPlik zawiadomienia przed rejestracją w systemie JALLANIA powinien zostać poddany weryfikacji z użyciem aplikacji do walidacji plików XML/GML.", wynik.ListaKomunikatow.Count(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny));
                        MessageBox.Show(this, komunikat, "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtGml.Focus();

                        // Every message in the report, critical or not, is written to the log at
                        // info level before returning.
                        wynik.ListaKomunikatow.ToList().ForEach(error => logger.SledzInfo(error.Tresc));
                        return;
                    }
                }

                #endregion Sprawdzenie poprawności pliku EGIB2NKW

                #region Sprawdzenie istnienia pliku wypisu, wyrysu

                // At least one extract is required, while the drawing list may be empty.
                if (lbWypisy.Items.Count < 1)
                {
                    MessageBox.Show(this, "Zawiadomienie do NKW musi zawierać przynajmniej jeden wypis.", "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                #endregion Sprawdzenie istnienia pliku wypisu, wyrysu


                this._kontrolaPaskaPostepu.UstawKrok("Przygotowanie paczki zawiadomienia");
                // Items are the full paths added by the picker handlers, and the arrays keep the
                // list order.
                string[] wypisy = lbWypisy.Items.Cast<string>().Select(wypis => wypis).ToArray();
                string[] wyrysy = lbWyrysy.Items.Cast<string>().Select(wyrys => wyrys).ToArray();

                // Builds the package from the change identifier, the sequence number, the XML
                // path, the extract and drawing paths and the chosen certificate. The returned
                // path is what the inner finally deletes.
                string plikZawiadomienia = FunkcjePomocnicze.PrzygotujZawiadomienie(txtNumerZmiany.Text, numerKolejny, this.txtGml.Text, wypisy, wyrysy, certyfikat);
                // The temp package is built before the inner try so the inner finally can delete
                // it whether registration succeeds or fails; anything that throws here skips that
                // cleanup and lands in the outer catch, which reports and logs it.
                try
                {
                    // For sequence number 7 and change identifier "ABC", the title is
                    // "Zawiadomienie 7 o identyfikatorze zmiany ABC"; it is used both for the
                    // registration and the stored metadata.
                    string tytulZawiadomienia = string.Format("Zawiadomienie {0} o identyfikatorze zmiany {1}", numerKolejny, this.txtNumerZmiany.Text);

                    string idZawiadomienia = null;
                    MetadaneZawiadomienia metaDane;
                    // On the FTP path, the package is uploaded first and registration refers to
                    // the returned remote file name. Otherwise the local package path is passed to
                    // RejestrujZawiadomienie.
                    if (this.chUseFtpServer.Checked == true)
                    {
                        this._kontrolaPaskaPostepu.UstawKrok("Umieszczenie zawiadomienia na serwerze FTP");
                        string nazwaPlikuFtp = FunkcjePomocnicze.UmiescZawiadomieniaNaSerwerzeFtp(plikZawiadomienia, _rodzajKonfiguracji);
                        this._kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");
                        idZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienieZeZdalnejLokalizacji(tytulZawiadomienia, ETypZawiadomienia.Egib2Nkw, identyfikatorAdresata, nazwaPlikuFtp);
                    }
                    else
                    {
                        this._kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");

                        this._kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");
                        idZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienie(tytulZawiadomienia, ETypZawiadomienia.Egib2Nkw, identyfikatorAdresata, plikZawiadomienia);
                    }

                    this._kontrolaPaskaPostepu.UstawKrok("Zapisanie metadanych zawiadomienia");
                    // int.Parse requires the identifier returned by registration to be integer
                    // text; any other text throws into the inner catch. The status is set to
                    // PrzyjeteDoObslugi, marked as read, and stamped with local time.
                    metaDane = new MetadaneZawiadomienia
                    {
                        IdentyfikatorZawiadomienia = int.Parse(idZawiadomienia),
                        IdentyfikatorZmiany = this.txtNumerZmiany.Text,
                        NumerKolejny = numerKolejny,
                        StatusZawiadomienia = EStatusZawiadomienia.PrzyjeteDoObslugi,
                        TytulZawiadomienia = tytulZawiadomienia,
                        TypZawiadomienia = ETypZawiadomienia.Egib2Nkw,
                        CzyOdczytane = true,
                        DataNadaniaStatusu = DateTime.Now,
                        Adresat = identyfikatorAdresata
                    };
                    // The package file is stored with its metadata here, before the inner finally
                    // deletes the temporary file.
                    RepozytoriumZawiadomien.Instancja.ZapiszZawiadomienie(metaDane, plikZawiadomienia);

                    // zwiększ numer kolejny zapisany w konfiguracji klienta
                    if (numerKolejny == KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Nkw)
                    {
                        KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Nkw++;
                        KonfiguracjaPoStronieKlienta.Zapisz();
                    }

                    // OK is set only after the server registration and the local save both
                    // succeed.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    // Reports and logs failures of upload, registration or saving; the form stays
                    // open so the user can retry.
                    MessageBox.Show(this, "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + ex.Message, "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    logger.SledzWyjatek(ex);
                }
                finally
                {
                    // The temporary package is removed whether the registration succeeded or
                    // failed.
                    if (File.Exists(plikZawiadomienia))
                    {
                        File.Delete(plikZawiadomienia);
                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures from validation, from the XML file check and from building the
                // package, none of which have a temporary file to remove.
                MessageBox.Show(this, "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + ex.Message, "Proces rejestrowania zawiadomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                logger.SledzWyjatek(ex);
            }
            finally
            {
                // Runs on every exit, including the early returns from validation, so the progress
                // bar is always ended.
                this._kontrolaPaskaPostepu.Zakoncz();
            }
        }
        #endregion

        /// <summary>
        /// The number is shown with invariant culture, while the register handler parses it with
        /// the current culture.
        /// </summary>
        private void OknoNoweZawiadomienieEbib2Nkw_Load(object sender, EventArgs e)
        {
            this.txtNumerKolejny.Text = KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Nkw.ToString(CultureInfo.InvariantCulture);

            // The progress helper must exist before the register button can be used, since
            // btnZaloguj_Click calls it without a null check.
            this._kontrolaPaskaPostepu = new KontrolaPaskaPostepu(this.pbPasekPostepu);

            // tworzenie listy adresatów
            if (KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych.Count > 1)
            {
                foreach (KeyValuePair<string, string> para in KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych)
                {
                    this.cboAdresat.Items.Add(new ElementListy(para));
                }
                // Only one of the two addressee controls is visible, and btnZaloguj_Click reads
                // the one chosen by the same Count > 1 test.
                txtAdresat.Visible = false;
                cboAdresat.Visible = true;
            }
            else
            {
                txtAdresat.Visible = true;
                cboAdresat.Visible = false;
                // With Count ≤ 1, First() takes the only entry, showing its value and keeping its
                // key in Tag. An empty list makes First() throw InvalidOperationException.
                txtAdresat.Text = KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych.First().Value;
                txtAdresat.Tag = KonfiguracjaPoStronieKlienta.Instancja.ListaWydzialowKsiagWieczystych.First().Key;
            }

            // listy certyfikatów
            if (KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1)
            {
                foreach (KeyValuePair<string, string> para in KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow)
                {
                    this.cboCertyfikat.Items.Add(new ElementListy(para));
                }
                this.txtCertyfikat.Visible = false;
                this.cboCertyfikat.Visible = true;
            }
            else
            {
                this.txtCertyfikat.Visible = true;
                this.cboCertyfikat.Visible = false;
                // Same as for the addressee: the value is shown and the key is kept in Tag, and
                // First() throws on an empty certificate list.
                this.txtCertyfikat.Text = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Value;
                this.txtCertyfikat.Tag = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Key;
            }
        }

        #region Zdarzenia kontrolek

        /// <summary>
        /// openFileDialog1 is shared by the three picker buttons, so each one resets Filter, Title
        /// and Multiselect before showing it.
        /// </summary>
        private void btnGml_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Plik XML|*.xml";
            this.openFileDialog1.Title = "Wskaż plik zawiadomienia w formacie XML";
            this.openFileDialog1.Multiselect = false;
            // ustawiam katalog domyślny
            string katalog = FunkcjePomocnicze.ZwrocWartoscKlucza("Katalog plików Egib2Nkw");
            if (!string.IsNullOrEmpty(katalog) && Directory.Exists(katalog))
            {
                this.openFileDialog1.InitialDirectory = katalog;
            }
            // The path is accepted only if the file exists. Its directory is then saved so the
            // next pick starts there.
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(this.openFileDialog1.FileName) && File.Exists(this.openFileDialog1.FileName))
            {
                this.txtGml.Text = this.openFileDialog1.FileName;
                FunkcjePomocnicze.UstawWartoscKlucza("Katalog plików Egib2Nkw", Path.GetDirectoryName(this.txtGml.Text));
            }

        }

        /// <summary>
        /// Allows several files to be picked at once and adds them to the extract list. A path
        /// already in the list, compared as an exact string, is skipped.
        /// </summary>
        private void btnWypisy_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Plik PDF|*.pdf|Plik XAdES|*.xades|Plik CAdES|*.cades|Plik ZIP|*.zip";
            this.openFileDialog1.Title = "Wskaż pliki z wypisami w formacie PDF, XAdES, CAdES lub ZIP";
            this.openFileDialog1.Multiselect = true;
            // ustawiam katalog domyślny
            string katalog = FunkcjePomocnicze.ZwrocWartoscKlucza("Katalog wypisów Egib2Nkw");
            if (!string.IsNullOrEmpty(katalog) && Directory.Exists(katalog))
            {
                this.openFileDialog1.InitialDirectory = katalog;
            }
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Reset so the directory of the first selected file is saved once per pick; the
                // other files share that directory in a single dialog pick.
                katalog = null;
                foreach (string plik in this.openFileDialog1.FileNames)
                {
                    if (string.IsNullOrEmpty(katalog))
                    {
                        katalog = Path.GetDirectoryName(plik);
                        FunkcjePomocnicze.UstawWartoscKlucza("Katalog wypisów Egib2Nkw", katalog);
                    }
                    if (!this.lbWypisy.Items.Contains(plik))
                    {
                        this.lbWypisy.Items.Add(plik);
                    }
                }
            }

        }

        /// <summary>
        /// Mirrors the extract picker but fills lbWyrysy and remembers its directory under a
        /// separate key.
        /// </summary>
        private void btnWyrysy_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Plik PDF|*.pdf|Plik XAdES|*.xades|Plik CAdES|*.cades|Plik ZIP|*.zip";
            this.openFileDialog1.Title = "Wskaż pliki z wyrysamy w formacie PDF, XAdES, CAdES lub ZIP";
            this.openFileDialog1.Multiselect = true;
            // ustawiam katalog domyślny
            string katalog = FunkcjePomocnicze.ZwrocWartoscKlucza("Katalog wyrysów Egib2Nkw");
            if (!string.IsNullOrEmpty(katalog) && Directory.Exists(katalog))
            {
                this.openFileDialog1.InitialDirectory = katalog;
            }
            if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                katalog = null;
                foreach (string plik in this.openFileDialog1.FileNames)
                {
                    if (string.IsNullOrEmpty(katalog))
                    {
                        katalog = Path.GetDirectoryName(plik);
                        FunkcjePomocnicze.UstawWartoscKlucza("Katalog wyrysów Egib2Nkw", katalog);
                    }
                    if (!this.lbWyrysy.Items.Contains(plik))
                    {
                        this.lbWyrysy.Items.Add(plik);
                    }
                }
            }
        }

        private void btnUsunWypisy_Click(object sender, EventArgs e)
        {
            // Removing SelectedItems[0] repeatedly works because each removal also drops the item
            // from the selection. The loop ends when no selected items remain.
            while (this.lbWypisy.SelectedItems.Count > 0)
            {
                this.lbWypisy.Items.Remove(this.lbWypisy.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Same removal loop as for extracts, applied to the drawing list.
        /// </summary>
        private void btnUsunWyrysy_Click(object sender, EventArgs e)
        {
            while (this.lbWyrysy.SelectedItems.Count > 0)
            {
                this.lbWyrysy.Items.Remove(this.lbWyrysy.SelectedItems[0]);
            }
        }
        #endregion

        #region Inicjalizacja formularza okna

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Button btnZaloguj;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.TextBox txtNumerKolejny;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNumerZmiany;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtGml;
        private System.Windows.Forms.Button btnGml;
        private System.Windows.Forms.CheckBox chUseFtpServer;
        /// <summary>
        /// txtAdresat and cboAdresat share a position, as do txtCertyfikat and cboCertyfikat; after
        /// Load only one control of each pair is visible.
        /// </summary>
        private System.Windows.Forms.TextBox txtAdresat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCertyfikat;
        private System.Windows.Forms.ComboBox cboCertyfikat;
        private System.Windows.Forms.ComboBox cboAdresat;
        private System.Windows.Forms.Button btnWypisy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnWyrysy;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lbWypisy;
        private System.Windows.Forms.ListBox lbWyrysy;
        private System.Windows.Forms.Button btnUsunWypisy;
        private System.Windows.Forms.Button btnUsunWyrysy;
        /// <summary>
        /// Starts hidden (Visible = false in InitializeComponent) and is driven only through
        /// _kontrolaPaskaPostepu.
        /// </summary>
        private ProgressBar pbPasekPostepu;

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnZaloguj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNumerZmiany = new System.Windows.Forms.TextBox();
            this.txtNumerKolejny = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGml = new System.Windows.Forms.TextBox();
            this.btnGml = new System.Windows.Forms.Button();
            this.chUseFtpServer = new System.Windows.Forms.CheckBox();
            this.txtAdresat = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCertyfikat = new System.Windows.Forms.TextBox();
            this.cboCertyfikat = new System.Windows.Forms.ComboBox();
            this.cboAdresat = new System.Windows.Forms.ComboBox();
            this.btnWypisy = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.btnWyrysy = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lbWypisy = new System.Windows.Forms.ListBox();
            this.lbWyrysy = new System.Windows.Forms.ListBox();
            this.btnUsunWypisy = new System.Windows.Forms.Button();
            this.btnUsunWyrysy = new System.Windows.Forms.Button();
            this.pbPasekPostepu = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // btnZaloguj
            // 
            this.btnZaloguj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnZaloguj.Location = new System.Drawing.Point(599, 332);
            this.btnZaloguj.Margin = new System.Windows.Forms.Padding(4);
            this.btnZaloguj.Name = "btnZaloguj";
            this.btnZaloguj.Size = new System.Drawing.Size(109, 30);
            this.btnZaloguj.TabIndex = 3;
            this.btnZaloguj.Text = "Rejestruj";
            this.btnZaloguj.UseVisualStyleBackColor = true;
            this.btnZaloguj.Click += new System.EventHandler(this.btnZaloguj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(716, 332);
            this.btnAnuluj.Margin = new System.Windows.Forms.Padding(4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(109, 30);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Identyfikator zmiany:";
            // 
            // txtNumerZmiany
            // 
            this.txtNumerZmiany.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtNumerZmiany.Location = new System.Drawing.Point(143, 10);
            this.txtNumerZmiany.Name = "txtNumerZmiany";
            this.txtNumerZmiany.Size = new System.Drawing.Size(680, 22);
            this.txtNumerZmiany.TabIndex = 1;
            // 
            // txtNumerKolejny
            // 
            this.txtNumerKolejny.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtNumerKolejny.Location = new System.Drawing.Point(143, 38);
            this.txtNumerKolejny.Name = "txtNumerKolejny";
            this.txtNumerKolejny.Size = new System.Drawing.Size(680, 22);
            this.txtNumerKolejny.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Numer kolejny:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Plik zawiadomienia:";
            // 
            // txtGml
            // 
            this.txtGml.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtGml.Location = new System.Drawing.Point(143, 123);
            this.txtGml.Name = "txtGml";
            this.txtGml.Size = new System.Drawing.Size(652, 22);
            this.txtGml.TabIndex = 6;
            // 
            // btnGml
            // 
            this.btnGml.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnGml.Location = new System.Drawing.Point(797, 122);
            this.btnGml.Name = "btnGml";
            this.btnGml.Size = new System.Drawing.Size(30, 27);
            this.btnGml.TabIndex = 7;
            this.btnGml.Text = "..";
            this.btnGml.UseVisualStyleBackColor = true;
            this.btnGml.Click += new System.EventHandler(this.btnGml_Click);
            // 
            // chUseFtpServer
            // 
            this.chUseFtpServer.AutoSize = true;
            this.chUseFtpServer.Location = new System.Drawing.Point(143, 328);
            this.chUseFtpServer.Name = "chUseFtpServer";
            this.chUseFtpServer.Size = new System.Drawing.Size(236, 21);
            this.chUseFtpServer.TabIndex = 8;
            this.chUseFtpServer.Text = "Rejestruj z użyciem serwera FTP";
            this.chUseFtpServer.UseVisualStyleBackColor = true;
            // 
            // txtAdresat
            // 
            this.txtAdresat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtAdresat.Location = new System.Drawing.Point(143, 66);
            this.txtAdresat.Name = "txtAdresat";
            this.txtAdresat.Size = new System.Drawing.Size(680, 22);
            this.txtAdresat.TabIndex = 10;
            this.txtAdresat.Text = "JALLANIA";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Adresat:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Plik XML|*.xml";
            this.openFileDialog1.Title = "Wybierz plik zawiadomienia w formacie XML";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 97);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "Certyfikat:";
            // 
            // txtCertyfikat
            // 
            this.txtCertyfikat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtCertyfikat.Location = new System.Drawing.Point(143, 95);
            this.txtCertyfikat.Name = "txtCertyfikat";
            this.txtCertyfikat.Size = new System.Drawing.Size(680, 22);
            this.txtCertyfikat.TabIndex = 12;
            // 
            // cboCertyfikat
            // 
            this.cboCertyfikat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cboCertyfikat.FormattingEnabled = true;
            this.cboCertyfikat.Location = new System.Drawing.Point(143, 95);
            this.cboCertyfikat.Name = "cboCertyfikat";
            this.cboCertyfikat.Size = new System.Drawing.Size(680, 24);
            this.cboCertyfikat.TabIndex = 13;
            // 
            // cboAdresat
            // 
            this.cboAdresat.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.cboAdresat.FormattingEnabled = true;
            this.cboAdresat.Location = new System.Drawing.Point(143, 65);
            this.cboAdresat.Name = "cboAdresat";
            this.cboAdresat.Size = new System.Drawing.Size(680, 24);
            this.cboAdresat.TabIndex = 14;
            // 
            // btnWypisy
            // 
            this.btnWypisy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnWypisy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnWypisy.Location = new System.Drawing.Point(797, 150);
            this.btnWypisy.Name = "btnWypisy";
            this.btnWypisy.Size = new System.Drawing.Size(30, 27);
            this.btnWypisy.TabIndex = 16;
            this.btnWypisy.Text = "[+]";
            this.btnWypisy.UseVisualStyleBackColor = true;
            this.btnWypisy.Click += new System.EventHandler(this.btnWypisy_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 17);
            this.label6.TabIndex = 17;
            this.label6.Text = "Wypisy:";
            // 
            // btnWyrysy
            // 
            this.btnWyrysy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnWyrysy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnWyrysy.Location = new System.Drawing.Point(797, 240);
            this.btnWyrysy.Name = "btnWyrysy";
            this.btnWyrysy.Size = new System.Drawing.Size(30, 27);
            this.btnWyrysy.TabIndex = 19;
            this.btnWyrysy.Text = "[+]";
            this.btnWyrysy.UseVisualStyleBackColor = true;
            this.btnWyrysy.Click += new System.EventHandler(this.btnWyrysy_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 17);
            this.label7.TabIndex = 20;
            this.label7.Text = "Wyrysy:";
            // 
            // lbWypisy
            // 
            this.lbWypisy.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lbWypisy.FormattingEnabled = true;
            this.lbWypisy.ItemHeight = 16;
            this.lbWypisy.Location = new System.Drawing.Point(143, 151);
            this.lbWypisy.Name = "lbWypisy";
            this.lbWypisy.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbWypisy.Size = new System.Drawing.Size(652, 84);
            this.lbWypisy.TabIndex = 21;
            // 
            // lbWyrysy
            // 
            this.lbWyrysy.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lbWyrysy.FormattingEnabled = true;
            this.lbWyrysy.ItemHeight = 16;
            this.lbWyrysy.Location = new System.Drawing.Point(143, 241);
            this.lbWyrysy.Name = "lbWyrysy";
            this.lbWyrysy.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbWyrysy.Size = new System.Drawing.Size(652, 84);
            this.lbWyrysy.TabIndex = 22;
            // 
            // btnUsunWypisy
            // 
            this.btnUsunWypisy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnUsunWypisy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnUsunWypisy.Location = new System.Drawing.Point(797, 178);
            this.btnUsunWypisy.Name = "btnUsunWypisy";
            this.btnUsunWypisy.Size = new System.Drawing.Size(30, 27);
            this.btnUsunWypisy.TabIndex = 23;
            this.btnUsunWypisy.Text = "[ ̵ ]";
            this.btnUsunWypisy.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUsunWypisy.UseVisualStyleBackColor = true;
            this.btnUsunWypisy.Click += new System.EventHandler(this.btnUsunWypisy_Click);
            // 
            // btnUsunWyrysy
            // 
            this.btnUsunWyrysy.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnUsunWyrysy.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnUsunWyrysy.Location = new System.Drawing.Point(797, 268);
            this.btnUsunWyrysy.Name = "btnUsunWyrysy";
            this.btnUsunWyrysy.Size = new System.Drawing.Size(30, 27);
            this.btnUsunWyrysy.TabIndex = 24;
            this.btnUsunWyrysy.Text = "[ ̵ ]";
            this.btnUsunWyrysy.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnUsunWyrysy.UseVisualStyleBackColor = true;
            this.btnUsunWyrysy.Click += new System.EventHandler(this.btnUsunWyrysy_Click);
            // 
            // pbPasekPostepu
            // 
            this.pbPasekPostepu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pbPasekPostepu.Location = new System.Drawing.Point(6, 351);
            this.pbPasekPostepu.MarqueeAnimationSpeed = 10;
            this.pbPasekPostepu.Name = "pbPasekPostepu";
            this.pbPasekPostepu.Size = new System.Drawing.Size(204, 10);
            this.pbPasekPostepu.TabIndex = 25;
            this.pbPasekPostepu.Value = 30;
            this.pbPasekPostepu.Visible = false;
            // 
            // OknoNoweZawiadomienieEgib2Nkw
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(831, 366);
            this.Controls.Add(this.pbPasekPostepu);
            this.Controls.Add(this.btnUsunWyrysy);
            this.Controls.Add(this.btnUsunWypisy);
            this.Controls.Add(this.lbWyrysy);
            this.Controls.Add(this.lbWypisy);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnWyrysy);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnWypisy);
            this.Controls.Add(this.cboAdresat);
            this.Controls.Add(this.cboCertyfikat);
            this.Controls.Add(this.txtCertyfikat);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAdresat);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chUseFtpServer);
            this.Controls.Add(this.btnGml);
            this.Controls.Add(this.txtGml);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNumerKolejny);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.txtNumerZmiany);
            this.Controls.Add(this.btnZaloguj);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OknoNoweZawiadomienieEgib2Nkw";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rejestracja zawiadomienia z EGiB do NKW";
            this.Load += new System.EventHandler(this.OknoNoweZawiadomienieEbib2Nkw_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
