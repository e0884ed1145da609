/*
 * Collects the data needed to register one EGiB-to-OP notification and submits it: change
 * identifier, sequence number, addressee, signing certificate and an XML file. The Load handler
 * fills the sequence number from client configuration. It also builds the progress-bar helper that
 * the register handler needs, so the form must be loaded before registering. The register handler
 * validates the fields in a fixed order and validates the file through the package adapter. It
 * then builds a signed package, registers it directly or through an FTP upload, and stores
 * metadata in the local repository. Finally it advances the configured sequence number and closes
 * with OK; Anuluj closes with Cancel.
 */
namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
  using System;
  using System.Linq;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Security.Cryptography.X509Certificates;
  using System.Windows.Forms;
  using Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Adaptery;
  using Pelrenor.JALLANIA.Broker.Definicje;
  using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
  using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;
  using global::JALLANIA.Wspolne.Diagnostyka;
  using Pelrenor.JALLANIA.Broker.Wspolne;

  /// <summary>
  /// Okno formularza Nowe zawiadomienie dla organu EwGiB 2 Op
  /// </summary>
  public class OknoNoweZawiadomienieEgib2Op : Form
  {
    /// <summary>
    /// Logger for this class
    /// </summary>
    private static readonly Dziennik logger = Dziennik.DajInstancje();

    /// <summary>
    /// Created in the Load handler around pbPasekPostepu; btnZaloguj_Click calls it on every path,
    /// so it must exist before the register button can be used.
    /// </summary>
    private KontrolaPaskaPostepu _kontrolaPaskaPostepu;
    /// <summary>
    /// Not read anywhere except when it is handed to the FTP upload helper in btnZaloguj_Click.
    /// </summary>
    private readonly RodzajKonfiguracji _rodzajKonfiguracji;
    /// <summary>
    /// Released by Dispose only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Button btnZaloguj;
    private Button btnAnuluj;
    private TextBox txtNumerKolejny;
    private Label label2;
    private TextBox txtNumerZmiany;
    private Label label1;
    private Label label3;
    private TextBox txtGml;
    private Button btnGml;
    private CheckBox chUseFtpServer;
    private TextBox txtAdresat;
    private Label label4;
    private OpenFileDialog openFileDialog1;
    private Label label5;
    private TextBox txtCertyfikat;
    private ComboBox cboCertyfikat;
    private ComboBox cboAdresat;
    private ProgressBar pbPasekPostepu;

    /// <summary>
    /// Initializes a new instance of the <see cref="OknoNoweZawiadomienieEgib2Op"/> class.
    /// </summary>
    public OknoNoweZawiadomienieEgib2Op( RodzajKonfiguracji rodzajKonfiguracji )
    {
      _rodzajKonfiguracji = rodzajKonfiguracji;
      InitializeComponent();
    }

    /// <summary>
    /// Handles the Click event of the btnAnuluj control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void btnAnuluj_Click( object sender, EventArgs e )
    {
      // The caller of ShowDialog receives Cancel and can tell that nothing was registered.
      DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Handles the Click event of the btnZaloguj control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void btnZaloguj_Click( object sender, EventArgs e )
    {
      // The outer try makes sure Zakoncz runs on every path, including the early returns after a
      // failed check. Exceptions that reach its catch are shown to the user and logged.
      try
      {
        // kroki do wykonania
        _kontrolaPaskaPostepu.Rozpocznij( 6 );

        _kontrolaPaskaPostepu.UstawKrok( "Walidacja parametrów" );
        _kontrolaPaskaPostepu.UstawKrok( "Walidacja parametrów" );
        // Validation follows the field order. Each failure shows a message, usually moves focus to
        // the offending control and returns, leaving the outer finally to end the progress
        // display.
        if ( String.IsNullOrEmpty( txtNumerZmiany.Text ) )
        {
          MessageBox.Show(
            this,
            "Pole 'Identyfikator zmiany' nie może być puste.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtNumerZmiany.Focus();
          return;
        }

        if ( String.IsNullOrEmpty( txtNumerKolejny.Text ) )
        {
          MessageBox.Show(
            this,
            "Pole 'Identyfikator kolejny' nie może być puste.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtNumerKolejny.Focus();
          return;
        }

        int numerKolejny;
        // NumberStyles.Any with the current culture accepts signs, group separators and a zero
        // fractional part, so "-3" parses and is rejected below. Text that is too large for Int32,
        // or has a nonzero fraction, fails here and gets the natural-number message.
        if ( !Int32.TryParse(
          txtNumerKolejny.Text,
          NumberStyles.Any,
          CultureInfo.CurrentCulture,
          out numerKolejny ) )
        {
          MessageBox.Show(
            this,
            "Pole 'Numer kolejny' musi być liczbą naturalną.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtNumerKolejny.Focus();
          return;
        }

        // Catches values that parse but are not positive, for example "0" or "-3".
        if ( numerKolejny < 1 )
        {
          MessageBox.Show(
            this,
            "Pole 'Numer kolejny' musi być liczbą naturalną większą od 0.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtNumerKolejny.Focus();
          return;
        }

        string adresat = null;
        // With several tax authorities configured, the user must pick one, and the selected item's
        // Klucz becomes the addressee. With a single authority, the key stored in txtAdresat.Tag
        // by the Load handler is used.
        if ( KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.Count > 1 )
        {
          if ( cboAdresat.SelectedIndex < 0 || cboAdresat.SelectedItem == null )
          {
            MessageBox.Show(
              this,
              "Pole 'Adresat' musi mieć wybraną wartość z listy.",
              "Proces rejestrowania zawiadomienia",
              MessageBoxButtons.OK,
              MessageBoxIcon.Error );
            cboAdresat.Focus();
            return;
          }

          adresat = ( (ElementListy)cboAdresat.SelectedItem ).Klucz;
        }
        else
        {
          adresat = txtAdresat.Tag as string;
        }

        // Mirrors the addressee logic. The resulting key is passed to the certificate lookup as a
        // serial number.
        string classId = null;
        if ( KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1 )
        {
          if ( cboCertyfikat.SelectedIndex < 0 || cboCertyfikat.SelectedItem == null )
          {
            MessageBox.Show(
              this,
              "Pole 'Certyfikat' musi mieć wybraną wartość z listy.",
              "Proces rejestrowania zawiadomienia",
              MessageBoxButtons.OK,
              MessageBoxIcon.Error );
            cboCertyfikat.Focus();
            return;
          }

          classId = ( (ElementListy)cboCertyfikat.SelectedItem ).Klucz;
        }
        else
        {
          classId = txtCertyfikat.Tag as string;
        }

        X509Certificate2 certyfikat = FunkcjePomocnicze.PobierzCertyfikatPoNumerzeSeryjnym( classId );
        // No focus change here, because the certificate field may be the text box filled at load
        // rather than an editable choice.
        if ( certyfikat == null )
        {
          MessageBox.Show(
            this,
            "Certyfikat określony w polu 'Certyfikat' nie istnieje.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          return;
        }

        if ( String.IsNullOrEmpty( txtGml.Text ) )
        {
          MessageBox.Show(
            this,
            "Pole 'Plik zawiadomienia' nie może być puste.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtGml.Focus();
          return;
        }

        // Checked only after the certificate lookup, so a missing certificate is reported before a
        // missing file.
        if ( !System.IO.File.Exists( txtGml.Text ) )
        {
          MessageBox.Show(
            this,
            "Wskazany plik zawiadomienia nie istnieje.",
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          txtGml.Focus();
          return;
        }

        _kontrolaPaskaPostepu.UstawKrok( "Walidacja pliku zawiadomienia" );
        // A null report is treated as passing. Only messages of type Krytyczny block registration;
        // messages of any other type are ignored here.
        var raport = Wspolne.PaczkaZawiadomienia.Adapter.WalidujPlik( txtGml.Text, ETypZawiadomienia.Egib2Op );
        if ( raport != null )
        {
          var liczbaBledow = raport.ListaKomunikatow.Count( x => x.TypKomunikatu == ETypKomunikatu.Krytyczny );
          if ( liczbaBledow > 0 )
          {
            var komunikatBledu = String.Format(
              "We wskazanym pliku zawiadomienia znaleziono błędy krytyczne uniemożliwiające rejestrację zawiadomienia w JALLANIA. Liczba znalezionych błędów: {0}.\r\nPlik zawiadomienia przed rejestracją w systemie JALLANIA powinien zostać poddany weryfikacji z użyciem aplikacji do walidacji plików XML/GML.", liczbaBledow);
            MessageBox.Show(
              this,
              komunikatBledu,
              "Proces rejestrowania zawiadomienia",
              MessageBoxButtons.OK,
              MessageBoxIcon.Error );
            txtGml.Focus();
            // On a blocking result, every message in the report, not just the critical ones, is
            // written to the log at info level.
            raport.ListaKomunikatow.ToList().ForEach( error =>
              {
                logger.SledzInfo( error.Tresc );
              } );
            return;
          }
        }
        _kontrolaPaskaPostepu.UstawKrok( "Przygotowanie paczki zawiadomienia" );
        // The prepared package is a file on disk. The inner finally deletes it whether
        // registration succeeds or fails, after it has been saved to the repository on success.
        string fileName = FunkcjePomocnicze.PrzygotujZawiadomienie(
          txtNumerZmiany.Text,
          numerKolejny,
          txtGml.Text,
          certyfikat );

        // Failures after the package exists are handled here, so the temporary file is removed
        // before the outer finally ends the progress display.
        try
        {
          // For example, sequence number 7 and change "ABC" give "Zawiadomienie 7 o
          // identyfikatorze zmiany ABC".
          string title = String.Format( "Zawiadomienie {0} o identyfikatorze zmiany {1}", numerKolejny, txtNumerZmiany.Text );
          string identyfikatorZawiadomienia = null;
          // With the box ticked, the package is uploaded first and the returned location is
          // registered. Otherwise the local file itself is sent for registration.
          if ( chUseFtpServer.Checked )
          {
            _kontrolaPaskaPostepu.UstawKrok( "Umieszczenie zawiadomienia na serwerze FTP" );
            string location = FunkcjePomocnicze.UmiescZawiadomieniaNaSerwerzeFtp( fileName, _rodzajKonfiguracji );
            _kontrolaPaskaPostepu.UstawKrok( "Rejestracja zawiadomienia w systemie JALLANIA" );
            identyfikatorZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienieZeZdalnejLokalizacji(
              title,
              ETypZawiadomienia.Egib2Op,
              adresat,
              location );
          }
          else
          {
            _kontrolaPaskaPostepu.UstawKrok( "Rejestracja zawiadomienia w systemie JALLANIA" );
            _kontrolaPaskaPostepu.UstawKrok( "Rejestracja zawiadomienia w systemie JALLANIA" );
            identyfikatorZawiadomienia = OknoGlowne.KlientInterfejsuNadawcaZawiadomien.RejestrujZawiadomienie(
              title,
              ETypZawiadomienia.Egib2Op,
              adresat,
              fileName );
          }

          _kontrolaPaskaPostepu.UstawKrok( "Zapisanie metadanych zawiadomienia" );
          // Int32.Parse throws if the returned identifier is not numeric. That exception reaches
          // the inner catch, so no metadata is saved and the dialog stays open.
          var metadane = new MetadaneZawiadomienia()
          {
            IdentyfikatorZawiadomienia = Int32.Parse( identyfikatorZawiadomienia ),
            IdentyfikatorZmiany = txtNumerZmiany.Text,
            NumerKolejny = numerKolejny,
            StatusZawiadomienia = EStatusZawiadomienia.PrzyjeteDoObslugi,
            TytulZawiadomienia = title,
            TypZawiadomienia = ETypZawiadomienia.Egib2Op,
            CzyOdczytane = true,
            DataNadaniaStatusu = DateTime.Now,
            Adresat = adresat
          };
          // Must run before the finally block deletes fileName, because the package file is passed
          // along with the metadata.
          RepozytoriumZawiadomien.Instancja.ZapiszZawiadomienie( metadane, fileName );

          // aktualizujemy numer kolejny jeżeli to zawiadomienie
          // ma najwyższy numer kolejny w obecnej zmianie.
          if ( numerKolejny == KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Op )
          {
            ++KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Op;
            KonfiguracjaPoStronieKlienta.Zapisz();
          }

          // The caller of ShowDialog receives OK only after registration, metadata saving and any
          // counter update have all succeeded.
          DialogResult = DialogResult.OK;
          this.Close();
        }
        catch ( Exception exc )
        {
          // Shows only exc.Message to the user; the full exception goes to the log.
          MessageBox.Show(
            this,
            "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + exc.Message,
            "Proces rejestrowania zawiadomienia",
            MessageBoxButtons.OK,
            MessageBoxIcon.Error );
          logger.SledzWyjatek( exc );
        }
        finally
        {
          // usuwanie pliku tymczasowego ze służbowym zawiadomieniem,
          // jeżeli takowy istnieje
          if ( System.IO.File.Exists( fileName ) )
            System.IO.File.Delete( fileName );
        }
      }
      catch ( Exception exc )
      {
        MessageBox.Show(
          this,
          "Wystąpił niespodziewany błąd przy rejestrowaniu zawiadomienia.\r\nSzczegóły błędu:\r\n" + exc.Message,
          "Proces rejestrowania zawiadomienia",
          MessageBoxButtons.OK,
          MessageBoxIcon.Error );
        logger.SledzWyjatek( exc );
      }
      finally
      {
        _kontrolaPaskaPostepu.Zakoncz();
      }
    }

    /// <summary>
    /// Handles the Load event of the OknoNoweZawiadomienieEgib2Op control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OknoNoweZawiadomienieEbib2Op_Load( object sender, EventArgs e )
    {
      // Written with the invariant culture, which for a plain integer yields only digits and an
      // optional minus sign, so the current-culture parse in btnZaloguj_Click reads it back
      // unchanged.
      txtNumerKolejny.Text = KonfiguracjaPoStronieKlienta.Instancja.NumerKolejnyZawiadomieniaEgib2Op.ToString( CultureInfo.InvariantCulture );
      // Must be created here, before any click, because btnZaloguj_Click calls it on every path.
      _kontrolaPaskaPostepu = new KontrolaPaskaPostepu( pbPasekPostepu );

      // More than one entry fills the combo box and hides the text box. Otherwise the single
      // entry's Value is shown and its Key is kept in Tag for btnZaloguj_Click. First() throws if
      // the list is empty, so at least one authority must be configured.
      if ( KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.Count > 1 )
      {
        foreach ( KeyValuePair<String, String> organ in KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych )
        {
          // Each item wraps the key/value pair, and btnZaloguj_Click reads back its Klucz.
          cboAdresat.Items.Add( new ElementListy( organ ) );
        }

        txtAdresat.Visible = false;
        cboAdresat.Visible = true;
      }
      else
      {
        txtAdresat.Visible = true;
        cboAdresat.Visible = false;
        txtAdresat.Text = KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.First().Value;
        txtAdresat.Tag = KonfiguracjaPoStronieKlienta.Instancja.ListaOrganowPodatkowych.First().Key;
      }

      // Same choice as for the addressee. At least one certificate must be configured, or First()
      // throws.
      if ( KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.Count > 1 )
      {
        foreach ( var certyfikat in KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow )
        {
          cboCertyfikat.Items.Add( new ElementListy( certyfikat ) );
        }

        txtCertyfikat.Visible = false;
        cboCertyfikat.Visible = true;
      }
      else
      {
        txtCertyfikat.Visible = true;
        cboCertyfikat.Visible = false;
        txtCertyfikat.Text = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Value;
        txtCertyfikat.Tag = KonfiguracjaPoStronieKlienta.Instancja.ListaCertyfikatow.First().Key;
      }
    }

    /// <summary>
    /// Handles the Click event of the btnGml control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
    private void btnGml_Click( object sender, EventArgs e )
    {
      // The last directory used is stored under this key. It becomes the starting folder only if
      // it still exists.
      string katalogPlikowPdf = FunkcjePomocnicze.ZwrocWartoscKlucza( "Katalog plików Egib2Op" );
      if ( !String.IsNullOrEmpty( katalogPlikowPdf ) && System.IO.Directory.Exists( katalogPlikowPdf ) )
        openFileDialog1.InitialDirectory = katalogPlikowPdf;

      var result = openFileDialog1.ShowDialog( this );
      if ( result == DialogResult.OK )
      {
        // The chosen path is accepted only if the file exists at that moment. The register handler
        // checks it again before use.
        if ( !String.IsNullOrEmpty( openFileDialog1.FileName ) &&
          System.IO.File.Exists( openFileDialog1.FileName ) )
        {
          txtGml.Text = openFileDialog1.FileName;
          // Remembers the folder of the chosen file so that the next dialog opens there.
          FunkcjePomocnicze.UstawWartoscKlucza(
            "Katalog plików Egib2Op",
            System.IO.Path.GetDirectoryName( txtGml.Text ) );
        }
      }
    }

    #region formatka

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      // Designer components are released only on an explicit Dispose, not during finalization.
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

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
      this.pbPasekPostepu = new System.Windows.Forms.ProgressBar();
      this.SuspendLayout();
      // 
      // btnZaloguj
      // 
      this.btnZaloguj.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnZaloguj.Location = new System.Drawing.Point( 269, 176 );
      this.btnZaloguj.Margin = new System.Windows.Forms.Padding( 4 );
      this.btnZaloguj.Name = "btnZaloguj";
      this.btnZaloguj.Size = new System.Drawing.Size( 109, 30 );
      this.btnZaloguj.TabIndex = 3;
      this.btnZaloguj.Text = "Rejestruj";
      this.btnZaloguj.UseVisualStyleBackColor = true;
      this.btnZaloguj.Click += new System.EventHandler( this.btnZaloguj_Click );
      // 
      // btnAnuluj
      // 
      this.btnAnuluj.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnAnuluj.Location = new System.Drawing.Point( 386, 176 );
      this.btnAnuluj.Margin = new System.Windows.Forms.Padding( 4 );
      this.btnAnuluj.Name = "btnAnuluj";
      this.btnAnuluj.Size = new System.Drawing.Size( 109, 30 );
      this.btnAnuluj.TabIndex = 4;
      this.btnAnuluj.Text = "Anuluj";
      this.btnAnuluj.UseVisualStyleBackColor = true;
      this.btnAnuluj.Click += new System.EventHandler( this.btnAnuluj_Click );
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point( 8, 13 );
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size( 137, 17 );
      this.label1.TabIndex = 0;
      this.label1.Text = "Identyfikator zmiany:";
      // 
      // txtNumerZmiany
      // 
      this.txtNumerZmiany.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
              | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.txtNumerZmiany.Location = new System.Drawing.Point( 143, 10 );
      this.txtNumerZmiany.Name = "txtNumerZmiany";
      this.txtNumerZmiany.Size = new System.Drawing.Size( 350, 22 );
      this.txtNumerZmiany.TabIndex = 1;
      // 
      // txtNumerKolejny
      // 
      this.txtNumerKolejny.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
              | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.txtNumerKolejny.Location = new System.Drawing.Point( 143, 38 );
      this.txtNumerKolejny.Name = "txtNumerKolejny";
      this.txtNumerKolejny.Size = new System.Drawing.Size( 350, 22 );
      this.txtNumerKolejny.TabIndex = 3;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point( 8, 41 );
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 102, 17 );
      this.label2.TabIndex = 2;
      this.label2.Text = "Numer kolejny:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point( 8, 125 );
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 130, 17 );
      this.label3.TabIndex = 5;
      this.label3.Text = "Plik zawiadomienia:";
      // 
      // txtGml
      // 
      this.txtGml.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
              | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.txtGml.Location = new System.Drawing.Point( 143, 123 );
      this.txtGml.Name = "txtGml";
      this.txtGml.Size = new System.Drawing.Size( 322, 22 );
      this.txtGml.TabIndex = 6;
      // 
      // btnGml
      // 
      this.btnGml.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.btnGml.Location = new System.Drawing.Point( 467, 120 );
      this.btnGml.Name = "btnGml";
      this.btnGml.Size = new System.Drawing.Size( 30, 29 );
      this.btnGml.TabIndex = 7;
      this.btnGml.Text = "..";
      this.btnGml.UseVisualStyleBackColor = true;
      this.btnGml.Click += new System.EventHandler( this.btnGml_Click );
      // 
      // chUseFtpServer
      // 
      this.chUseFtpServer.AutoSize = true;
      this.chUseFtpServer.Location = new System.Drawing.Point( 143, 150 );
      this.chUseFtpServer.Name = "chUseFtpServer";
      this.chUseFtpServer.Size = new System.Drawing.Size( 236, 21 );
      this.chUseFtpServer.TabIndex = 8;
      this.chUseFtpServer.Text = "Rejestruj z użyciem serwera FTP";
      this.chUseFtpServer.UseVisualStyleBackColor = true;
      // 
      // txtAdresat
      // 
      this.txtAdresat.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
              | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.txtAdresat.Location = new System.Drawing.Point( 143, 66 );
      this.txtAdresat.Name = "txtAdresat";
      this.txtAdresat.Size = new System.Drawing.Size( 350, 22 );
      this.txtAdresat.TabIndex = 10;
      this.txtAdresat.Text = "JALLANIA";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point( 8, 69 );
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size( 61, 17 );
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
      this.label5.Location = new System.Drawing.Point( 8, 97 );
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 71, 17 );
      this.label5.TabIndex = 11;
      this.label5.Text = "Certyfikat:";
      // 
      // txtCertyfikat
      // 
      this.txtCertyfikat.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
              | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.txtCertyfikat.Location = new System.Drawing.Point( 143, 95 );
      this.txtCertyfikat.Name = "txtCertyfikat";
      this.txtCertyfikat.Size = new System.Drawing.Size( 350, 22 );
      this.txtCertyfikat.TabIndex = 12;
      // 
      // cboCertyfikat
      // 
      this.cboCertyfikat.FormattingEnabled = true;
      this.cboCertyfikat.Location = new System.Drawing.Point( 143, 95 );
      this.cboCertyfikat.Name = "cboCertyfikat";
      this.cboCertyfikat.Size = new System.Drawing.Size( 350, 24 );
      this.cboCertyfikat.TabIndex = 13;
      // 
      // cboAdresat
      // 
      this.cboAdresat.FormattingEnabled = true;
      this.cboAdresat.Location = new System.Drawing.Point( 143, 65 );
      this.cboAdresat.Name = "cboAdresat";
      this.cboAdresat.Size = new System.Drawing.Size( 350, 24 );
      this.cboAdresat.TabIndex = 14;
      // 
      // pbPasekPostepu
      // 
      this.pbPasekPostepu.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.pbPasekPostepu.Location = new System.Drawing.Point( 7, 194 );
      this.pbPasekPostepu.MarqueeAnimationSpeed = 10;
      this.pbPasekPostepu.Name = "pbPasekPostepu";
      this.pbPasekPostepu.Size = new System.Drawing.Size( 204, 10 );
      this.pbPasekPostepu.TabIndex = 15;
      this.pbPasekPostepu.Value = 30;
      this.pbPasekPostepu.Visible = false;
      // 
      // OknoNoweZawiadomienieEgib2Op
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 8F, 16F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size( 501, 210 );
      this.Controls.Add( this.pbPasekPostepu );
      this.Controls.Add( this.cboAdresat );
      this.Controls.Add( this.cboCertyfikat );
      this.Controls.Add( this.txtCertyfikat );
      this.Controls.Add( this.label5 );
      this.Controls.Add( this.txtAdresat );
      this.Controls.Add( this.label4 );
      this.Controls.Add( this.chUseFtpServer );
      this.Controls.Add( this.btnGml );
      this.Controls.Add( this.txtGml );
      this.Controls.Add( this.label3 );
      this.Controls.Add( this.txtNumerKolejny );
      this.Controls.Add( this.label2 );
      this.Controls.Add( this.btnAnuluj );
      this.Controls.Add( this.txtNumerZmiany );
      this.Controls.Add( this.btnZaloguj );
      this.Controls.Add( this.label1 );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Margin = new System.Windows.Forms.Padding( 4 );
      this.Name = "OknoNoweZawiadomienieEgib2Op";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Rejestracja zawiadomienia z EGiB do OP";
      this.Load += new System.EventHandler( this.OknoNoweZawiadomienieEbib2Op_Load );
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion formatki
  }
}
