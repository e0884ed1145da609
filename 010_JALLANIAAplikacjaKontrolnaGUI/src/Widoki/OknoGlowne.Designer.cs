using JALLANIA.AplikacjaKontrolnaGUI.Narzedzia;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
	partial class OknoGlowne
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoGlowne));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.akcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dodajPlikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dodajPlikiZKataloguToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zaznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.odznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usunPlikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zlecWerIntDlaWybranychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rejestrujNiepowodzeniaKontroli = new System.Windows.Forms.ToolStripMenuItem();
			this.zamknijToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.weryfikacjeIntegralnosciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.przegladajZleceniaWerIntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zalogujDoUslugJallaniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuPomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.widokSiatkiPlikow = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new KolumnaZPaskiemPostepu();
			this.Column6 = new System.Windows.Forms.DataGridViewButtonColumn();
			this.akcjeNaPlikuContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.usunPlikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawSzablonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawSzablonWerTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uruchomWeryfikacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uruchomWeryfikacjeTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anulujWeryfikacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.anulujWeryfikacjeTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportPdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportPdfTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportCsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportCsvTopolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zlecWerIntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sprawdzStatusWerIntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportPdfWerIntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pobierzRaportCsvWerIntToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rejestrujWynikiKontroliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.kolumnaZPaskiemPostepu1 = new KolumnaZPaskiemPostepu();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.widokSiatkiPlikow)).BeginInit();
			this.akcjeNaPlikuContextMenuStrip.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.akcjeToolStripMenuItem,
			this.weryfikacjeIntegralnosciToolStripMenuItem,
			this.ustawieniaToolStripMenuItem,
			this.menuPomocToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(484, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// akcjeToolStripMenuItem
			// 
			this.akcjeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.dodajPlikToolStripMenuItem,
			this.dodajPlikiZKataloguToolStripMenuItem,
			this.zaznaczWszystkieToolStripMenuItem,
			this.odznaczWszystkieToolStripMenuItem,
			this.usunPlikiToolStripMenuItem,
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem,
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem,
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem,
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem,
			this.zlecWerIntDlaWybranychToolStripMenuItem,
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem,
			this.rejestrujNiepowodzeniaKontroli,
			this.zamknijToolStripMenuItem});
			this.akcjeToolStripMenuItem.Name = "akcjeToolStripMenuItem";
			this.akcjeToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
			this.akcjeToolStripMenuItem.Text = "Akcje";
			// 
			// dodajPlikToolStripMenuItem
			// 
			this.dodajPlikToolStripMenuItem.Name = "dodajPlikToolStripMenuItem";
			this.dodajPlikToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.dodajPlikToolStripMenuItem.Text = "Dodaj plik do listy wg typu zawiadomienia";
			this.dodajPlikToolStripMenuItem.DropDownOpened += new System.EventHandler(this.dodajPlikToolStripMenuItem_DropDownOpened);
			// 
			// dodajPlikiZKataloguToolStripMenuItem
			// 
			this.dodajPlikiZKataloguToolStripMenuItem.Name = "dodajPlikiZKataloguToolStripMenuItem";
			this.dodajPlikiZKataloguToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.dodajPlikiZKataloguToolStripMenuItem.Text = "Dodaj pliki z katalogu do listy wg typu zawiadomienia";
			this.dodajPlikiZKataloguToolStripMenuItem.DropDownOpened += new System.EventHandler(this.dodajPlikiZKataloguToolStripMenuItem_DropDownOpened);
			// 
			// zaznaczWszystkieToolStripMenuItem
			// 
			this.zaznaczWszystkieToolStripMenuItem.Name = "zaznaczWszystkieToolStripMenuItem";
			this.zaznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.zaznaczWszystkieToolStripMenuItem.Text = "Zaznacz wszystkie pliki na liście";
			this.zaznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkieToolStripMenuItem_Click);
			// 
			// odznaczWszystkieToolStripMenuItem
			// 
			this.odznaczWszystkieToolStripMenuItem.Name = "odznaczWszystkieToolStripMenuItem";
			this.odznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.odznaczWszystkieToolStripMenuItem.Text = "Odznacz wszystkie pliki z listy";
			this.odznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkieToolStripMenuItem_Click);
			// 
			// usunPlikiToolStripMenuItem
			// 
			this.usunPlikiToolStripMenuItem.Name = "usunPlikiToolStripMenuItem";
			this.usunPlikiToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.usunPlikiToolStripMenuItem.Text = "Usuń wybrane pliki z listy";
			this.usunPlikiToolStripMenuItem.Click += new System.EventHandler(this.usunPlikiToolStripMenuItem_Click);
			// 
			// uruchomWeryfikacjeDlaWybranychToolStripMenuItem
			// 
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem.Name = "uruchomWeryfikacjeDlaWybranychToolStripMenuItem";
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem.Text = "Uruchom weryfikację synt.-sem. dla wybranych plików";
			this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem.Click += new System.EventHandler(this.uruchomWeryfikacjeDlaWybranychToolStripMenuItem_Click);
			// 
			// anulujWeryfikacjeDlaWybranychToolStripMenuItem
			// 
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem.Name = "anulujWeryfikacjeDlaWybranychToolStripMenuItem";
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem.Text = "Anuluj weryfikację synt.-sem. dla wybranych plików";
			this.anulujWeryfikacjeDlaWybranychToolStripMenuItem.Click += new System.EventHandler(this.anulujWeryfikacjeDlaWybranychToolStripMenuItem_Click);
			// 
			// uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem
			// 
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem.Name = "uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem";
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem.Text = "Uruchom weryfikację topologiczną dla wybranych plików";
			this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem.Click += new System.EventHandler(this.uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem_Click);
			// 
			// anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem
			// 
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem.Name = "anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem";
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem.Text = "Anuluj weryfikację topologiczną dla wybranych plików";
			this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem.Click += new System.EventHandler(this.anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem_Click);
			// 
			// zlecWerIntDlaWybranychToolStripMenuItem
			// 
			this.zlecWerIntDlaWybranychToolStripMenuItem.Enabled = false;
			this.zlecWerIntDlaWybranychToolStripMenuItem.Name = "zlecWerIntDlaWybranychToolStripMenuItem";
			this.zlecWerIntDlaWybranychToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.zlecWerIntDlaWybranychToolStripMenuItem.Text = "Zleć weryfikację integralności dla wybranych plików";
			this.zlecWerIntDlaWybranychToolStripMenuItem.Click += new System.EventHandler(this.zlecWerIntDlaWybranychToolStripMenuItem_Click);
			// 
			// zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem
			// 
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem.Name = "zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem";
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem.Text = "Zapisz plik poleceń dla przetwarzania wsadowego ...";
			this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem.Click += new System.EventHandler(this.zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem_Click);
			// 
			// rejestrujNiepowodzeniaKontroli
			// 
			this.rejestrujNiepowodzeniaKontroli.Enabled = false;
			this.rejestrujNiepowodzeniaKontroli.Name = "rejestrujNiepowodzeniaKontroli";
			this.rejestrujNiepowodzeniaKontroli.Size = new System.Drawing.Size(342, 22);
			this.rejestrujNiepowodzeniaKontroli.Text = "Powód nieprzekazania danych EGiB do CR JALLANIA ...";
			this.rejestrujNiepowodzeniaKontroli.Click += new System.EventHandler(this.rejestrujNiepowodzeniaKontroli_Click);
			// 
			// zamknijToolStripMenuItem
			// 
			this.zamknijToolStripMenuItem.Name = "zamknijToolStripMenuItem";
			this.zamknijToolStripMenuItem.Size = new System.Drawing.Size(342, 22);
			this.zamknijToolStripMenuItem.Text = "Zamknij";
			this.zamknijToolStripMenuItem.Click += new System.EventHandler(this.zamknijToolStripMenuItem_Click);
			// 
			// weryfikacjeIntegralnosciToolStripMenuItem
			// 
			this.weryfikacjeIntegralnosciToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.przegladajZleceniaWerIntToolStripMenuItem});
			this.weryfikacjeIntegralnosciToolStripMenuItem.Name = "weryfikacjeIntegralnosciToolStripMenuItem";
			this.weryfikacjeIntegralnosciToolStripMenuItem.Size = new System.Drawing.Size(139, 20);
			this.weryfikacjeIntegralnosciToolStripMenuItem.Text = "Weryfikacje integralności";
			// 
			// przegladajZleceniaWerIntToolStripMenuItem
			// 
			this.przegladajZleceniaWerIntToolStripMenuItem.Enabled = false;
			this.przegladajZleceniaWerIntToolStripMenuItem.Name = "przegladajZleceniaWerIntToolStripMenuItem";
			this.przegladajZleceniaWerIntToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.przegladajZleceniaWerIntToolStripMenuItem.Text = "Przeglądaj zlecenia...";
			this.przegladajZleceniaWerIntToolStripMenuItem.Click += new System.EventHandler(this.przegladajZleceniaWerIntToolStripMenuItem_Click);
			// 
			// ustawieniaToolStripMenuItem
			// 
			this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem,
			this.zalogujDoUslugJallaniaToolStripMenuItem});
			this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
			this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
			this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
			// 
			// ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem
			// 
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem.Name = "ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem";
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem.Text = "Ustaw ścieżkę do katalogu raportów niezgodności ...";
			this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem.Click += new System.EventHandler(this.ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem_Click);
			// 
			// zalogujDoUslugJallaniaToolStripMenuItem
			// 
			this.zalogujDoUslugJallaniaToolStripMenuItem.Name = "zalogujDoUslugJallaniaToolStripMenuItem";
			this.zalogujDoUslugJallaniaToolStripMenuItem.Size = new System.Drawing.Size(326, 22);
			this.zalogujDoUslugJallaniaToolStripMenuItem.Text = "Zaloguj do usług JALLANIA...";
			this.zalogujDoUslugJallaniaToolStripMenuItem.Click += new System.EventHandler(this.zalogujDoUslugJallaniaToolStripMenuItem_Click);
			// 
			// menuPomocToolStripMenuItem
			// 
			this.menuPomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.pomocToolStripMenuItem,
			this.oProgramieToolStripMenuItem});
			this.menuPomocToolStripMenuItem.Name = "menuPomocToolStripMenuItem";
			this.menuPomocToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.menuPomocToolStripMenuItem.Text = "Pomoc";
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.pomocToolStripMenuItem.Text = "Pomoc";
			this.pomocToolStripMenuItem.Click += new System.EventHandler(this.pomocToolStripMenuItem_Click);
			// 
			// oProgramieToolStripMenuItem
			// 
			this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
			this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
			this.oProgramieToolStripMenuItem.Text = "O programie...";
			this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
			// 
			// widokSiatkiPlikow
			// 
			this.widokSiatkiPlikow.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.widokSiatkiPlikow.AllowUserToAddRows = false;
			this.widokSiatkiPlikow.AllowUserToDeleteRows = false;
			this.widokSiatkiPlikow.AllowUserToResizeRows = false;
			this.widokSiatkiPlikow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.widokSiatkiPlikow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3,
			this.Column4,
			this.Column5,
			this.Column6});
			this.widokSiatkiPlikow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.widokSiatkiPlikow.Location = new System.Drawing.Point(0, 89);
			this.widokSiatkiPlikow.Name = "widokSiatkiPlikow";
			this.widokSiatkiPlikow.RowHeadersVisible = false;
			this.widokSiatkiPlikow.Size = new System.Drawing.Size(484, 273);
			this.widokSiatkiPlikow.TabIndex = 1;
			this.widokSiatkiPlikow.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.widokSiatkiPlikow_CellContentClick);
			this.widokSiatkiPlikow.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.widokSiatkiPlikow_CellFormatting);
			this.widokSiatkiPlikow.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.widokSiatkiPlikow_CellMouseUp);
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Lp.";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.Width = 30;
			// 
			// Column2
			// 
			this.Column2.DataPropertyName = "CzyWybrany";
			this.Column2.HeaderText = "";
			this.Column2.Name = "Column2";
			this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column2.Width = 30;
			// 
			// Column3
			// 
			this.Column3.DataPropertyName = "Typ";
			this.Column3.HeaderText = "Typ pliku";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Width = 75;
			// 
			// Column4
			// 
			this.Column4.DataPropertyName = "Sciezka";
			this.Column4.HeaderText = "Nazwa pliku";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.Width = 150;
			// 
			// Column5
			// 
			this.Column5.DataPropertyName = "Status";
			this.Column5.HeaderText = "Status procesu weryfikacji";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.Column5.Width = 150;
			// 
			// Column6
			// 
			this.Column6.ContextMenuStrip = this.akcjeNaPlikuContextMenuStrip;
			this.Column6.HeaderText = "Akcje";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.Text = ">";
			this.Column6.UseColumnTextForButtonValue = true;
			this.Column6.Width = 40;
			// 
			// akcjeNaPlikuContextMenuStrip
			// 
			this.akcjeNaPlikuContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.usunPlikToolStripMenuItem,
			this.ustawSzablonToolStripMenuItem,
			this.ustawSzablonWerTopolToolStripMenuItem,
			this.uruchomWeryfikacjeToolStripMenuItem,
			this.uruchomWeryfikacjeTopolToolStripMenuItem,
			this.anulujWeryfikacjeToolStripMenuItem,
			this.anulujWeryfikacjeTopolToolStripMenuItem,
			this.pobierzRaportPdfToolStripMenuItem,
			this.pobierzRaportPdfTopolToolStripMenuItem,
			this.pobierzRaportCsvToolStripMenuItem,
			this.pobierzRaportCsvTopolToolStripMenuItem,
			this.zlecWerIntToolStripMenuItem,
			this.sprawdzStatusWerIntToolStripMenuItem,
			this.pobierzRaportPdfWerIntToolStripMenuItem,
			this.pobierzRaportCsvWerIntToolStripMenuItem,
			this.rejestrujWynikiKontroliToolStripMenuItem});
			this.akcjeNaPlikuContextMenuStrip.Name = "akcjeNaPlikuContextMenuStrip";
			this.akcjeNaPlikuContextMenuStrip.Size = new System.Drawing.Size(293, 356);
			// 
			// usunPlikToolStripMenuItem
			// 
			this.usunPlikToolStripMenuItem.Name = "usunPlikToolStripMenuItem";
			this.usunPlikToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.usunPlikToolStripMenuItem.Text = "Usuń plik z listy";
			this.usunPlikToolStripMenuItem.Click += new System.EventHandler(this.usunPlikToolStripMenuItem_Click);
			// 
			// ustawSzablonToolStripMenuItem
			// 
			this.ustawSzablonToolStripMenuItem.Name = "ustawSzablonToolStripMenuItem";
			this.ustawSzablonToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.ustawSzablonToolStripMenuItem.Text = "Ustaw szablon weryfikacji synt.-sem. ...";
			this.ustawSzablonToolStripMenuItem.Click += new System.EventHandler(this.ustawSzablonToolStripMenuItem_Click);
			// 
			// ustawSzablonWerTopolToolStripMenuItem
			// 
			this.ustawSzablonWerTopolToolStripMenuItem.Name = "ustawSzablonWerTopolToolStripMenuItem";
			this.ustawSzablonWerTopolToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.ustawSzablonWerTopolToolStripMenuItem.Text = "Ustaw szablon weryfikacji topologicznej ...";
			this.ustawSzablonWerTopolToolStripMenuItem.Click += new System.EventHandler(this.ustawSzablonTopolToolStripMenuItem_Click);
			// 
			// uruchomWeryfikacjeToolStripMenuItem
			// 
			this.uruchomWeryfikacjeToolStripMenuItem.Name = "uruchomWeryfikacjeToolStripMenuItem";
			this.uruchomWeryfikacjeToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.uruchomWeryfikacjeToolStripMenuItem.Text = "Uruchom weryfikację synt.-sem.";
			this.uruchomWeryfikacjeToolStripMenuItem.Click += new System.EventHandler(this.uruchomWeryfikacjeToolStripMenuItem_Click);
			// 
			// uruchomWeryfikacjeTopolToolStripMenuItem
			// 
			this.uruchomWeryfikacjeTopolToolStripMenuItem.Name = "uruchomWeryfikacjeTopolToolStripMenuItem";
			this.uruchomWeryfikacjeTopolToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.uruchomWeryfikacjeTopolToolStripMenuItem.Text = "Uruchom weryfikację topologiczną";
			this.uruchomWeryfikacjeTopolToolStripMenuItem.Click += new System.EventHandler(this.uruchomWeryfikacjeTopolToolStripMenuItem_Click);
			// 
			// anulujWeryfikacjeToolStripMenuItem
			// 
			this.anulujWeryfikacjeToolStripMenuItem.Name = "anulujWeryfikacjeToolStripMenuItem";
			this.anulujWeryfikacjeToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.anulujWeryfikacjeToolStripMenuItem.Text = "Anuluj weryfikację synt.-sem.";
			this.anulujWeryfikacjeToolStripMenuItem.Click += new System.EventHandler(this.anulujWeryfikacjeToolStripMenuItem_Click);
			// 
			// anulujWeryfikacjeTopolToolStripMenuItem
			// 
			this.anulujWeryfikacjeTopolToolStripMenuItem.Name = "anulujWeryfikacjeTopolToolStripMenuItem";
			this.anulujWeryfikacjeTopolToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.anulujWeryfikacjeTopolToolStripMenuItem.Text = "Anuluj weryfikację topologiczną";
			this.anulujWeryfikacjeTopolToolStripMenuItem.Click += new System.EventHandler(this.anulujWeryfikacjeTopolToolStripMenuItem_Click);
			// 
			// pobierzRaportPdfToolStripMenuItem
			// 
			this.pobierzRaportPdfToolStripMenuItem.Name = "pobierzRaportPdfToolStripMenuItem";
			this.pobierzRaportPdfToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportPdfToolStripMenuItem.Text = "Pobierz raport PDF z weryfikacji synt.-sem.";
			this.pobierzRaportPdfToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportPdfToolStripMenuItem_Click);
			// 
			// pobierzRaportPdfTopolToolStripMenuItem
			// 
			this.pobierzRaportPdfTopolToolStripMenuItem.Name = "pobierzRaportPdfTopolToolStripMenuItem";
			this.pobierzRaportPdfTopolToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportPdfTopolToolStripMenuItem.Text = "Pobierz raport PDF z weryfikacji topologicznej";
			this.pobierzRaportPdfTopolToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportPdfToolStripMenuItem_Click);
			// 
			// pobierzRaportCsvToolStripMenuItem
			// 
			this.pobierzRaportCsvToolStripMenuItem.Name = "pobierzRaportCsvToolStripMenuItem";
			this.pobierzRaportCsvToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportCsvToolStripMenuItem.Text = "Pobierz raport CSV z weryfikacji synt.-sem.";
			this.pobierzRaportCsvToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportCsvToolStripMenuItem_Click);
			// 
			// pobierzRaportCsvTopolToolStripMenuItem
			// 
			this.pobierzRaportCsvTopolToolStripMenuItem.Name = "pobierzRaportCsvTopolToolStripMenuItem";
			this.pobierzRaportCsvTopolToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportCsvTopolToolStripMenuItem.Text = "Pobierz raport CSV z weryfikacji topologicznej";
			this.pobierzRaportCsvTopolToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportCsvToolStripMenuItem_Click);
			// 
			// zlecWerIntToolStripMenuItem
			// 
			this.zlecWerIntToolStripMenuItem.Name = "zlecWerIntToolStripMenuItem";
			this.zlecWerIntToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.zlecWerIntToolStripMenuItem.Text = "Zleć weryfikację integralności";
			this.zlecWerIntToolStripMenuItem.Click += new System.EventHandler(this.zlecWerIntToolStripMenuItem_Click);
			// 
			// sprawdzStatusWerIntToolStripMenuItem
			// 
			this.sprawdzStatusWerIntToolStripMenuItem.Name = "sprawdzStatusWerIntToolStripMenuItem";
			this.sprawdzStatusWerIntToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.sprawdzStatusWerIntToolStripMenuItem.Text = "Sprawdź status weryfikacji integralności";
			this.sprawdzStatusWerIntToolStripMenuItem.Click += new System.EventHandler(this.sprawdzStatusWerIntToolStripMenuItem_Click);
			// 
			// pobierzRaportPdfWerIntToolStripMenuItem
			// 
			this.pobierzRaportPdfWerIntToolStripMenuItem.Name = "pobierzRaportPdfWerIntToolStripMenuItem";
			this.pobierzRaportPdfWerIntToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportPdfWerIntToolStripMenuItem.Text = "Pobierz raport PDF z weryfikacji integralności";
			this.pobierzRaportPdfWerIntToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportPdfWerIntToolStripMenuItem_Click);
			// 
			// pobierzRaportCsvWerIntToolStripMenuItem
			// 
			this.pobierzRaportCsvWerIntToolStripMenuItem.Name = "pobierzRaportCsvWerIntToolStripMenuItem";
			this.pobierzRaportCsvWerIntToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.pobierzRaportCsvWerIntToolStripMenuItem.Text = "Pobierz raport CSV z weryfikacji integralności";
			this.pobierzRaportCsvWerIntToolStripMenuItem.Click += new System.EventHandler(this.pobierzRaportCsvWerIntToolStripMenuItem_Click);
			// 
			// rejestrujWynikiKontroliToolStripMenuItem
			// 
			this.rejestrujWynikiKontroliToolStripMenuItem.Enabled = false;
			this.rejestrujWynikiKontroliToolStripMenuItem.Name = "rejestrujWynikiKontroliToolStripMenuItem";
			this.rejestrujWynikiKontroliToolStripMenuItem.Size = new System.Drawing.Size(292, 22);
			this.rejestrujWynikiKontroliToolStripMenuItem.Text = "Rejestruj wyniki kontroli";
			this.rejestrujWynikiKontroliToolStripMenuItem.Visible = false;
			this.rejestrujWynikiKontroliToolStripMenuItem.Click += new System.EventHandler(this.rejestrujWynikiKontroliToolStripMenuItem_Click);
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::JALLANIA.AplikacjaKontrolnaGUI.Properties.Resources.BannerTło;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(484, 65);
			this.panel1.TabIndex = 2;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = global::JALLANIA.AplikacjaKontrolnaGUI.Properties.Resources.Banner;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBox1.Location = new System.Drawing.Point(154, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(330, 65);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// kolumnaZPaskiemPostepu1
			// 
			this.kolumnaZPaskiemPostepu1.DataPropertyName = "Status";
			this.kolumnaZPaskiemPostepu1.HeaderText = "Status procesu weryfikacji synt.-sem.";
			this.kolumnaZPaskiemPostepu1.Name = "kolumnaZPaskiemPostepu1";
			this.kolumnaZPaskiemPostepu1.ReadOnly = true;
			this.kolumnaZPaskiemPostepu1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.kolumnaZPaskiemPostepu1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.kolumnaZPaskiemPostepu1.Width = 150;
			// 
			// OknoGlowne
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 362);
			this.Controls.Add(this.widokSiatkiPlikow);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(350, 280);
			this.Name = "OknoGlowne";
			this.Text = "Aplikacja do walidacji plików XML i GML";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoGlowne_FormClosing);
			this.Load += new System.EventHandler(this.OknoGlowne_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.widokSiatkiPlikow)).EndInit();
			this.akcjeNaPlikuContextMenuStrip.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem akcjeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dodajPlikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuPomocToolStripMenuItem;
		private System.Windows.Forms.DataGridView widokSiatkiPlikow;
		private System.Windows.Forms.ToolStripMenuItem dodajPlikiZKataloguToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip akcjeNaPlikuContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ustawSzablonToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uruchomWeryfikacjeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anulujWeryfikacjeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkieToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem odznaczWszystkieToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usunPlikiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uruchomWeryfikacjeDlaWybranychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anulujWeryfikacjeDlaWybranychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usunPlikToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportPdfToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportCsvToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ustawŚcieżkęDoKataloguRaportówNiezgodnościToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zapiszPlikPoleceńDlaPrzetwarzaniaWsadowegoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zalogujDoUslugJallaniaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem weryfikacjeIntegralnosciToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem przegladajZleceniaWerIntToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zlecWerIntToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sprawdzStatusWerIntToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportPdfWerIntToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportCsvWerIntToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zlecWerIntDlaWybranychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zamknijToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ToolStripMenuItem ustawSzablonWerTopolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uruchomWeryfikacjeTopolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anulujWeryfikacjeTopolToolStripMenuItem;
		private KolumnaZPaskiemPostepu kolumnaZPaskiemPostepu1;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportPdfTopolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pobierzRaportCsvTopolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uruchomWeryfikacjeDlaWybranychTopolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem anulujWeryfikacjeDlaWybranychTopolToolStripMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn Column2;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
		private KolumnaZPaskiemPostepu Column5;
		private System.Windows.Forms.DataGridViewButtonColumn Column6;
		private System.Windows.Forms.ToolStripMenuItem rejestrujWynikiKontroliToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rejestrujNiepowodzeniaKontroli;
	}
}
