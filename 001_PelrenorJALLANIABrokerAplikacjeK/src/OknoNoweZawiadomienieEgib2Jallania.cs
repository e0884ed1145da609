/*
 * A form that registers an Egib2Jallania notification: it checks the change identifier, sequence
 * number, certificate and GML file, validates the file, builds a package file with the chosen
 * certificate, then registers it either from a local path or from an FTP location. After
 * registration it stores the notification metadata in the local repository and advances the
 * configured next sequence number. The Load handler must run before the register button is used,
 * because it creates the progress-bar controller and fills the certificate controls that the click
 * handler reads. The GML picker remembers the last used directory under a named key.
 */
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
using Pelrenor.JALLANIA.Broker.Wspolne;
using System.IO;
using System.Security.Cryptography;
using System.Globalization;
using JALLANIA.Wspolne.Diagnostyka;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public partial class OknoNoweZawiadomienieEgib2Jallania : Form
    {
        /// <summary>
        /// One shared logger for all instances; it records validation messages that block
        /// registration and any exception caught during registration.
        /// </summary>
        private static readonly Dziennik logger = Dziennik.DajInstancje();
        /// <summary>
        /// Assigned only in the Load handler; btnZaloguj_Click calls it directly and its outer
        /// finally always calls Zakoncz, so the form must be loaded before the register button is
        /// clicked.
        /// </summary>
        private KontrolaPaskaPostepu _kontrolaPaskaPostepu;
        /// <summary>
        /// Used only on the FTP path, where it is passed to the upload helper.
        /// </summary>
        private readonly RodzajKonfiguracji _rodzajKonfiguracji;
        
        public OknoNoweZawiadomienieEgib2Jallania(RodzajKonfiguracji rodzajKonfiguracji)
        {
            _rodzajKonfiguracji = rodzajKonfiguracji;

            InitializeComponent();
        }

        /// <summary>
        /// Setting Cancel lets a caller of ShowDialog tell a cancelled dialog from a successful
        /// registration, which sets OK.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        
        /// <summary>
        /// Checks run in a fixed order, and each failed check shows an error, focuses the offending
        /// field where there is one, and returns. A return inside the outer try still runs the
        /// outer finally, so the progress bar is ended on every path.
        /// </summary>
        private void btnZaloguj_Click(object sender, EventArgs e)
        {
            try
            {
                _kontrolaPaskaPostepu.Rozpocznij(6);
                _kontrolaPaskaPostepu.UstawKrok("Walidacja parametrów");

                _kontrolaPaskaPostepu.UstawKrok("Walidacja parametrów");
                if (String.IsNullOrEmpty(this.txtNumerZmiany.Text))
                {
                    MessageBox.Show(this,
                                    "Pole 'Identyfikator zmiany' nie może być puste.",
                                    "Proces rejestrowania zawiadomienia",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    this.txtNumerZmiany.Focus();
                    return;
                }

                if (String.IsNullOrEmpty(this.txtNumerKolejny.Text))
                {
                    MessageBox.Show(this, 
                                    "Pole 'Identyfikator kolejny' nie może być puste.", 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                Int32 numerKolejny;
                // NumberStyles.Any accepts a sign, group separators and surrounding whitespace, so
                // text like " -3 " parses to -3 here and is rejected by the next check instead.
                if (!Int32.TryParse(this.txtNumerKolejny.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out numerKolejny))
                {
                    MessageBox.Show(this, 
                                    "Pole 'Numer kolejny' musi być liczbą naturalną.", 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                if (numerKolejny < 1)
                {
                    MessageBox.Show(this, 
                                    "Pole 'Numer kolejny' musi być liczbą naturalną większą od 0.",
                                    "Proces rejestrowania zawiadomienia",
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    this.txtNumerKolejny.Focus();
                    return;
                }

                // With more than one configured certificate, the serial number comes from the
                // selected combo item's Klucz. Otherwise it comes from the text box Tag, which the
                // Load handler set to the Key of the first list entry.
                String numerSeryjnyCertyfikatu = null;
                if (KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1)
                {
                    if (cboCertyfikat.SelectedIndex < 0 || cboCertyfikat.SelectedItem == null)
                    {
                        MessageBox.Show(this,
                                        "Pole 'Certyfikat' musi mieć wybraną wartość z listy.",
                                        "Proces rejestrowania zawiadomienia",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        this.cboCertyfikat.Focus();
                        return;
                    }
                    numerSeryjnyCertyfikatu = ((ElementListy) cboCertyfikat.SelectedItem).Klucz;
                }
                else
                {
                    numerSeryjnyCertyfikatu = this.txtCertyfikat.Tag as String;
                }

                // A null result stops registration. No field is focused, because the certificate
                // box may be a read-only display.
                X509Certificate2 certyfikat = FunkcjePomocnicze.PobierzCertyfikatPoNumerzeSeryjnym(numerSeryjnyCertyfikatu);
                if (certyfikat == null)
                {
                    MessageBox.Show(this, 
                                    "Certyfikat określony w polu 'Certyfikat' nie istnieje.", 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    return;
                }
                
                if (String.IsNullOrEmpty(this.txtGml.Text))
                {
                    MessageBox.Show(this, 
                                    "Pole 'GML' nie może być puste.", 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    this.txtGml.Focus();
                    return;
                }                

                if (!File.Exists(this.txtGml.Text))
                {
                    MessageBox.Show(this, 
                                    "Zbiór danych wskazany w polu 'GML' nie istnieje.", 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    this.txtGml.Focus();
                    return;
                }

                _kontrolaPaskaPostepu.UstawKrok("Walidacja pliku zawiadomienia");
                // A null report is treated as passing. Only messages of critical type block
                // registration, and when they do, every message in the report is logged, not only
                // the critical ones.
                var raport = Wspolne.PaczkaZawiadomienia.Adapter.WalidujPlik(this.txtGml.Text, ETypZawiadomienia.Egib2Jallania);
                if (raport !=null)
                {
                    if (raport.ListaKomunikatow.Any(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny))
                    {
                        // For example, a report with three critical and two other messages yields
                        // a count of 3 here, while all five messages are logged below.
                        var komunikat = $"W zbiorze danych wskazanym w polu 'GML' znaleziono błędy krytyczne uniemożliwiające rejestrację zawiadomienia w JALLANIA. Liczba znalezionych błędów: {raport.ListaKomunikatow.Count(k => k.TypKomunikatu == ETypKomunikatu.Krytyczny)}.\r\nZbiór danych w postaci pliku inicjalnego/róznicowego, przed rejestracją w systemie JALLANIA powinien zostać poddany weryfikacji z użyciem aplikacji do walidacji plików XML/GML.";
                        MessageBox.Show(this,
                            komunikat,
                            "Proces rejestrowania zawiadomienia",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        this.txtGml.Focus();
                        raport.ListaKomunikatow.ToList().ForEach(error => { logger.SledzInfo(error.Tresc); });
                        return;
                    }
                }
                
                _kontrolaPaskaPostepu.UstawKrok("Przygotowanie paczki zawiadomienia");
                // The package is created before the inner try so that the inner finally can delete
                // it after success and after failure. An exception from this call reaches only the
                // outer catch.
                var sciezkaDoPliku = FunkcjePomocnicze.PrzygotujZawiadomienie(txtNumerZmiany.Text, numerKolejny, this.txtGml.Text, certyfikat);
                try
                {
                    // For example, sequence number 5 and change identifier ABC give "Zawiadomienie
                    // 5 o identyfikatorze zmiany ABC".
                    String wiadomoscOZawiadomieniu = String.Format("Zawiadomienie {0} o identyfikatorze zmiany {1}",
                                                                   numerKolejny, txtNumerZmiany.Text);
                    String identyfikatorZawiadomienia = null;
                    // On the FTP path, the package is uploaded first and the service registers it
                    // by the returned remote location. Otherwise the local package path is sent
                    // directly.
                    if (this.chUseFtpServer.Checked)
                    {
                        _kontrolaPaskaPostepu.UstawKrok("Umieszczenie zawiadomienia na serwerze FTP");
                        var lokalizacja = FunkcjePomocnicze.UmiescZawiadomieniaNaSerwerzeFtp(sciezkaDoPliku, _rodzajKonfiguracji);

                        _kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");
                        identyfikatorZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienieZeZdalnejLokalizacji(wiadomoscOZawiadomieniu, ETypZawiadomienia.Egib2Jallania,
                            this.txtAdresat.Text, lokalizacja);
                    }
                    else
                    {
                        _kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");
                        _kontrolaPaskaPostepu.UstawKrok("Rejestracja zawiadomienia w systemie JALLANIA");
                        identyfikatorZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienie(wiadomoscOZawiadomieniu,
                            ETypZawiadomienia.Egib2Jallania,
                            this.txtAdresat.Text, sciezkaDoPliku);
                    }

                    _kontrolaPaskaPostepu.UstawKrok("Zapisanie metadanych zawiadomienia");
                    // Int32.Parse throws if the returned identifier is not numeric. That exception
                    // lands in the inner catch, so no metadata is saved and the package is still
                    // deleted.
                    var nowyMetadane = new MetadaneZawiadomienia
                    {
                        IdentyfikatorZawiadomienia = Int32.Parse(identyfikatorZawiadomienia),
                        IdentyfikatorZmiany = this.txtNumerZmiany.Text,
                        NumerKolejny = numerKolejny,
                        StatusZawiadomienia = EStatusZawiadomienia.PrzyjeteDoObslugi,
                        TytulZawiadomienia = wiadomoscOZawiadomieniu,
                        TypZawiadomienia = ETypZawiadomienia.Egib2Jallania,
                        CzyOdczytane = true,
                        DataNadaniaStatusu = DateTime.Now,
                        Adresat = this.txtAdresat.Text
                    };
                    
                    // The repository receives the package path while the file still exists. The
                    // inner finally deletes it only after this call returns.
                    RepozytoriumZawiadomien.Instancja.ZapiszZawiadomienie(nowyMetadane, sciezkaDoPliku);

                    // The stored counter advances only when the number just used equals it. For
                    // example, stored 7 and sent 7 saves 8. Resending an older number such as 3
                    // leaves it at 7.
                    if (numerKolejny == KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Jallania)
                    {
                        KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Jallania++;
                        KonfiguracjaPoStronieKlienta.Zapisz();
                    }

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    // Errors after the package exists are reported and logged here without
                    // rethrowing, so the outer catch does not report them a second time.
                    MessageBox.Show(this, 
                                    "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + ex.Message, 
                                    "Proces rejestrowania zawiadomienia", 
                                    MessageBoxButtons.OK, 
                                    MessageBoxIcon.Error);
                    logger.SledzWyjatek(ex);
                }
                finally
                {
                    // The package is always a temporary local file here: it is removed whether
                    // registration, upload or metadata saving succeeded or threw.
                    if (File.Exists(sciezkaDoPliku))
                    {
                        File.Delete(sciezkaDoPliku);
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions thrown before the package exists (certificate lookup, file
                // validation, packaging) reach only this handler, which reports and logs them.
                MessageBox.Show(this, 
                                "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + ex.Message, 
                                "Proces rejestrowania zawiadomienia", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                logger.SledzWyjatek(ex);
            }
            finally
            {
                // This runs also after early validation returns, so the progress bar never stays
                // active.
                _kontrolaPaskaPostepu.Zakoncz();
            }
        }

        private void OknoNoweZawiadomienieEbib2Jallania_Load(object sender, EventArgs e)
        {
            // The number is written with invariant culture but parsed back with the current
            // culture. A plain integer such as 12 reads the same either way.
            this.txtNumerKolejny.Text = KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Jallania.ToString(CultureInfo.InvariantCulture);
            
            _kontrolaPaskaPostepu = new KontrolaPaskaPostepu(pbPasekPostepu);

            // With several certificates, a combo of ElementListy items is shown, and the click
            // handler later reads Klucz from the selected item. Otherwise a text box shows the
            // first entry's Value and keeps its Key in Tag. First() throws
            // InvalidOperationException when the list is empty.
            if (KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1)
            {
                foreach (var certyfikat in KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow)
	            {
                    cboCertyfikat.Items.Add(new ElementListy(certyfikat));
	            }

                this.txtCertyfikat.Visible = false;
                this.cboCertyfikat.Visible = true;
            }
            else
            {
                this.txtCertyfikat.Visible = true;
                this.cboCertyfikat.Visible = false;

                this.txtCertyfikat.Text = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Value;
                this.txtCertyfikat.Tag = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Key;
            }
        }

        /// <summary>
        /// The dialog opens in the directory stored under the "Katalog plików Egib2Zin" key, but
        /// only if that directory still exists. A chosen existing file fills the GML field, and its
        /// directory is saved back under the same key for the next time.
        /// </summary>
        private void btnGml_Click(object sender, EventArgs e)
        {
            String katalogPlikowEgib2Jallania = FunkcjePomocnicze.ZwrocWartoscKlucza("Katalog plików Egib2Zin");
            if (!String.IsNullOrEmpty(katalogPlikowEgib2Jallania) && Directory.Exists(katalogPlikowEgib2Jallania))
            {
                this.openFileDialog1.InitialDirectory = katalogPlikowEgib2Jallania;
            }
            
            if (this.openFileDialog1.ShowDialog(this) == System.Windows.Forms.DialogResult.OK &&
                !String.IsNullOrEmpty(this.openFileDialog1.FileName) &&
                File.Exists(this.openFileDialog1.FileName))
            {
                this.txtGml.Text = this.openFileDialog1.FileName;
                FunkcjePomocnicze.UstawWartoscKlucza("Katalog plików Egib2Zin", Path.GetDirectoryName(this.txtGml.Text));
            }
        }
    }
}
