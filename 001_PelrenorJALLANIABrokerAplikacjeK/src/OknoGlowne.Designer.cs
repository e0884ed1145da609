using System.Security.Policy;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
  partial class OknoGlowne
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Aktualne zawiadomienia:");
      System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("     EGiB --> JALLANIA");
      System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("     EGiB --> NKW");
      System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("     EGiB --> OP");
      System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("     NKW --> EGiB");
      System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("     JALLANIA --> EGiB");
      System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Archiwum zawiadomień:");
      System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("     EGiB --> JALLANIA");
      System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("     EGiB --> NKW");
      System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("     EGiB --> OP");
      System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("     NKW --> EGiB");
      System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("     JALLANIA --> EGiB");
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OknoGlowne));
      this.panel2 = new System.Windows.Forms.Panel();
      this.lPasekPostepu = new System.Windows.Forms.Label();
      this.pbPasekPostepu = new System.Windows.Forms.ProgressBar();
      this.panel3 = new System.Windows.Forms.Panel();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.panel4 = new System.Windows.Forms.Panel();
      this.treeView1 = new System.Windows.Forms.TreeView();
      this.pbMenu = new System.Windows.Forms.PictureBox();
      this.panel5 = new System.Windows.Forms.Panel();
      this.listView1 = new System.Windows.Forms.ListView();
      this.chId = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chTyp = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chNadawcaAdresat = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chNumerKolejny = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chIdentyfikatorZmiany = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chStatus = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.chData = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
      this.menuStrip1 = new System.Windows.Forms.MenuStrip();
      this.notificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiRejestrujZawiadomienie = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiZawiadomienieDoJallania = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiZawiadomienieDoNkw = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiZawiadomienieDoOp = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiSprawdzKolejkiZawiadomien = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiLokalizacjaRepozytoriumZawiadomien = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiCertyfikatDoPodpisuZawiadomien = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiWydzialyKsiagWieczystych = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiOrganyPodatkowe = new System.Windows.Forms.ToolStripMenuItem();
      this.konfiguracjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.konfComboToolStripMenuItem = new System.Windows.Forms.ToolStripComboBox();
      this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiOProgramie = new System.Windows.Forms.ToolStripMenuItem();
      this.lWersjaUslug = new System.Windows.Forms.Label();
      this.lWersjaAplikacji = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiWyswietlZawiadomienie = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiSprawdzStatusZawiadomienia = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiPrzyjmijZawiadomienie = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiOdrzucZawiadomienie = new System.Windows.Forms.ToolStripMenuItem();
      this.loggedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pbMenu)).BeginInit();
      this.menuStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
      this.contextMenuStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.lPasekPostepu);
      this.panel2.Controls.Add(this.pbPasekPostepu);
      this.panel2.Controls.Add(this.panel3);
      this.panel2.Controls.Add(this.splitContainer1);
      this.panel2.Controls.Add(this.menuStrip1);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(0, 64);
      this.panel2.Margin = new System.Windows.Forms.Padding(2);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(800, 288);
      this.panel2.TabIndex = 1;
      // 
      // lPasekPostepu
      // 
      this.lPasekPostepu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.lPasekPostepu.BackColor = System.Drawing.Color.White;
      this.lPasekPostepu.Location = new System.Drawing.Point(516, 2);
      this.lPasekPostepu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lPasekPostepu.Name = "lPasekPostepu";
      this.lPasekPostepu.Size = new System.Drawing.Size(121, 20);
      this.lPasekPostepu.TabIndex = 5;
      this.lPasekPostepu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // pbPasekPostepu
      // 
      this.pbPasekPostepu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pbPasekPostepu.Location = new System.Drawing.Point(641, 8);
      this.pbPasekPostepu.Margin = new System.Windows.Forms.Padding(2);
      this.pbPasekPostepu.MarqueeAnimationSpeed = 10;
      this.pbPasekPostepu.Name = "pbPasekPostepu";
      this.pbPasekPostepu.Size = new System.Drawing.Size(153, 8);
      this.pbPasekPostepu.TabIndex = 4;
      this.pbPasekPostepu.Value = 30;
      this.pbPasekPostepu.Visible = false;
      // 
      // panel3
      // 
      this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 24);
      this.panel3.Margin = new System.Windows.Forms.Padding(2);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(800, 1);
      this.panel3.TabIndex = 2;
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer1.Location = new System.Drawing.Point(0, 24);
      this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
      this.splitContainer1.Panel1.Controls.Add(this.panel4);
      this.splitContainer1.Panel1.Controls.Add(this.treeView1);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.pbMenu);
      this.splitContainer1.Panel2.Controls.Add(this.panel5);
      this.splitContainer1.Panel2.Controls.Add(this.listView1);
      this.splitContainer1.Size = new System.Drawing.Size(800, 264);
      this.splitContainer1.SplitterDistance = 190;
      this.splitContainer1.SplitterWidth = 2;
      this.splitContainer1.TabIndex = 1;
      // 
      // panel4
      // 
      this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel4.Location = new System.Drawing.Point(189, 0);
      this.panel4.Margin = new System.Windows.Forms.Padding(2);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(1, 264);
      this.panel4.TabIndex = 1;
      // 
      // treeView1
      // 
      this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.treeView1.Location = new System.Drawing.Point(0, 0);
      this.treeView1.Margin = new System.Windows.Forms.Padding(2);
      this.treeView1.Name = "treeView1";
      treeNode1.Name = "Node6";
      treeNode1.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      treeNode1.Text = "Aktualne zawiadomienia:";
      treeNode1.ToolTipText = "Aktualne zawiadomienia";
      treeNode2.Name = "currentEgib2Jallania";
      treeNode2.Text = "     EGiB --> JALLANIA";
      treeNode2.ToolTipText = "EGiB --> JALLANIA";
      treeNode3.Name = "currentEgib2Nkw";
      treeNode3.Text = "     EGiB --> NKW";
      treeNode3.ToolTipText = "EGiB --> NKW";
      treeNode4.Name = "currentEgib2Op";
      treeNode4.Text = "     EGiB --> OP";
      treeNode4.ToolTipText = "EGiB --> OP";
      treeNode5.Name = "currentNkw2Egib";
      treeNode5.Text = "     NKW --> EGiB";
      treeNode5.ToolTipText = "NKW --> EGiB";
      treeNode6.Name = "currentJallania2Egib";
      treeNode6.Text = "     JALLANIA --> EGiB";
      treeNode6.ToolTipText = "JALLANIA --> EGiB";
      treeNode7.Name = "Node0";
      treeNode7.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      treeNode7.Text = "Archiwum zawiadomień:";
      treeNode7.ToolTipText = "Archiwum zawiadomień";
      treeNode8.Name = "archiveEgib2Jallania";
      treeNode8.Text = "     EGiB --> JALLANIA";
      treeNode8.ToolTipText = "EGiB --> JALLANIA";
      treeNode9.Name = "archiveEgib2Nkw";
      treeNode9.Text = "     EGiB --> NKW";
      treeNode9.ToolTipText = "EGiB --> NKW";
      treeNode10.Name = "archiveEgib2Op";
      treeNode10.Text = "     EGiB --> OP";
      treeNode10.ToolTipText = "EGiB --> OP";
      treeNode11.Name = "archiveNkw2Egib";
      treeNode11.Text = "     NKW --> EGiB";
      treeNode11.ToolTipText = "NKW --> EGiB";
      treeNode12.Name = "archiveJallania2Egib";
      treeNode12.Text = "     JALLANIA --> EGiB";
      treeNode12.ToolTipText = "JALLANIA --> EGiB";
      this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
      this.treeView1.ShowRootLines = false;
      this.treeView1.Size = new System.Drawing.Size(190, 264);
      this.treeView1.TabIndex = 0;
      this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
      // 
      // pbMenu
      // 
      this.pbMenu.BackColor = System.Drawing.SystemColors.Control;
      this.pbMenu.Image = global::Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Properties.Resources.menu;
      this.pbMenu.Location = new System.Drawing.Point(618, 42);
      this.pbMenu.Margin = new System.Windows.Forms.Padding(2);
      this.pbMenu.Name = "pbMenu";
      this.pbMenu.Size = new System.Drawing.Size(24, 16);
      this.pbMenu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pbMenu.TabIndex = 2;
      this.pbMenu.TabStop = false;
      this.pbMenu.Visible = false;
      this.pbMenu.Click += new System.EventHandler(this.pbMenu_Click);
      // 
      // panel5
      // 
      this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel5.Location = new System.Drawing.Point(0, 0);
      this.panel5.Margin = new System.Windows.Forms.Padding(2);
      this.panel5.Name = "panel5";
      this.panel5.Size = new System.Drawing.Size(1, 264);
      this.panel5.TabIndex = 1;
      // 
      // listView1
      // 
      this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chId,
            this.chTyp,
            this.chNadawcaAdresat,
            this.chNumerKolejny,
            this.chIdentyfikatorZmiany,
            this.chStatus,
            this.chData,
            this.columnHeader1});
      this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listView1.FullRowSelect = true;
      this.listView1.GridLines = true;
      this.listView1.Location = new System.Drawing.Point(0, 0);
      this.listView1.Margin = new System.Windows.Forms.Padding(2);
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(608, 264);
      this.listView1.TabIndex = 0;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      this.listView1.MouseLeave += new System.EventHandler(this.listView1_MouseLeave);
      this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
      // 
      // chId
      // 
      this.chId.Text = "Identyfikator";
      this.chId.Width = 97;
      // 
      // chTyp
      // 
      this.chTyp.Text = "Typ";
      this.chTyp.Width = 80;
      // 
      // chNadawcaAdresat
      // 
      this.chNadawcaAdresat.Text = "Adresat";
      this.chNadawcaAdresat.Width = 139;
      // 
      // chNumerKolejny
      // 
      this.chNumerKolejny.Text = "Numer kolejny";
      this.chNumerKolejny.Width = 115;
      // 
      // chIdentyfikatorZmiany
      // 
      this.chIdentyfikatorZmiany.Text = "Identyfikator zmiany";
      this.chIdentyfikatorZmiany.Width = 131;
      // 
      // chStatus
      // 
      this.chStatus.Text = "Status";
      this.chStatus.Width = 180;
      // 
      // chData
      // 
      this.chData.Text = "Data otrzymania";
      this.chData.Width = 139;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Akcje";
      this.columnHeader1.Width = 45;
      // 
      // menuStrip1
      // 
      this.menuStrip1.BackColor = System.Drawing.Color.White;
      this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notificationToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.loggedToolStripMenuItem});
      this.menuStrip1.Location = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name = "menuStrip1";
      this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
      this.menuStrip1.Size = new System.Drawing.Size(800, 24);
      this.menuStrip1.TabIndex = 0;
      this.menuStrip1.Text = "menuStrip1";
      // 
      // notificationToolStripMenuItem
      // 
      this.notificationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRejestrujZawiadomienie,
            this.tsmiSprawdzKolejkiZawiadomien});
      this.notificationToolStripMenuItem.Name = "notificationToolStripMenuItem";
      this.notificationToolStripMenuItem.Size = new System.Drawing.Size(89, 20);
      this.notificationToolStripMenuItem.Text = "Zawiadomienie";
      // 
      // tsmiRejestrujZawiadomienie
      // 
      this.tsmiRejestrujZawiadomienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZawiadomienieDoJallania,
            this.tsmiZawiadomienieDoNkw,
            this.tsmiZawiadomienieDoOp});
      this.tsmiRejestrujZawiadomienie.Name = "tsmiRejestrujZawiadomienie";
      this.tsmiRejestrujZawiadomienie.Size = new System.Drawing.Size(211, 22);
      this.tsmiRejestrujZawiadomienie.Text = "Rejestruj zawiadomienie";
      // 
      // tsmiZawiadomienieDoJallania
      // 
      this.tsmiZawiadomienieDoJallania.Name = "tsmiZawiadomienieDoJallania";
      this.tsmiZawiadomienieDoJallania.Size = new System.Drawing.Size(185, 22);
      this.tsmiZawiadomienieDoJallania.Text = "Zawiadomienie do JALLANIA";
      this.tsmiZawiadomienieDoJallania.Click += new System.EventHandler(this.tsmiZawiadomienieDoJallania_Click);
      // 
      // tsmiZawiadomienieDoNkw
      // 
      this.tsmiZawiadomienieDoNkw.Name = "tsmiZawiadomienieDoNkw";
      this.tsmiZawiadomienieDoNkw.Size = new System.Drawing.Size(185, 22);
      this.tsmiZawiadomienieDoNkw.Text = "Zawiadomienie do NKW";
      this.tsmiZawiadomienieDoNkw.Click += new System.EventHandler(this.tsmiZawiadomienieDoNkw_Click);
      // 
      // tsmiZawiadomienieDoOp
      // 
      this.tsmiZawiadomienieDoOp.Name = "tsmiZawiadomienieDoOp";
      this.tsmiZawiadomienieDoOp.Size = new System.Drawing.Size(185, 22);
      this.tsmiZawiadomienieDoOp.Text = "Zawiadomienie do OP";
      this.tsmiZawiadomienieDoOp.Click += new System.EventHandler(this.tsmiZawiadomienieDoOp_Click);
      // 
      // tsmiSprawdzKolejkiZawiadomien
      // 
      this.tsmiSprawdzKolejkiZawiadomien.Name = "tsmiSprawdzKolejkiZawiadomien";
      this.tsmiSprawdzKolejkiZawiadomien.Size = new System.Drawing.Size(211, 22);
      this.tsmiSprawdzKolejkiZawiadomien.Text = "Sprawdź kolejki zawiadomień";
      this.tsmiSprawdzKolejkiZawiadomien.Click += new System.EventHandler(this.tsmiSprawdzKolejkiZawiadomien_Click);
      // 
      // settingsToolStripMenuItem
      // 
      this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLokalizacjaRepozytoriumZawiadomien,
            this.tsmiCertyfikatDoPodpisuZawiadomien,
            this.tsmiWydzialyKsiagWieczystych,
            this.tsmiOrganyPodatkowe,
            this.konfiguracjaToolStripMenuItem});
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
      this.settingsToolStripMenuItem.Text = "Ustawienia";
      // 
      // tsmiLokalizacjaRepozytoriumZawiadomien
      // 
      this.tsmiLokalizacjaRepozytoriumZawiadomien.Name = "tsmiLokalizacjaRepozytoriumZawiadomien";
      this.tsmiLokalizacjaRepozytoriumZawiadomien.Size = new System.Drawing.Size(255, 22);
      this.tsmiLokalizacjaRepozytoriumZawiadomien.Text = "Lokalizacja repozytorium zawiadomień";
      this.tsmiLokalizacjaRepozytoriumZawiadomien.Click += new System.EventHandler(this.tsmiLokalizacjaRepozytoriumZawiadomien_Click);
      // 
      // tsmiCertyfikatDoPodpisuZawiadomien
      // 
      this.tsmiCertyfikatDoPodpisuZawiadomien.Name = "tsmiCertyfikatDoPodpisuZawiadomien";
      this.tsmiCertyfikatDoPodpisuZawiadomien.Size = new System.Drawing.Size(255, 22);
      this.tsmiCertyfikatDoPodpisuZawiadomien.Text = "Certyfikaty do podpisu zawiadomień";
      this.tsmiCertyfikatDoPodpisuZawiadomien.Click += new System.EventHandler(this.tsmiCertyfikatDoPodpisuZawiadomien_Click);
      // 
      // tsmiWydzialyKsiagWieczystych
      // 
      this.tsmiWydzialyKsiagWieczystych.Name = "tsmiWydzialyKsiagWieczystych";
      this.tsmiWydzialyKsiagWieczystych.Size = new System.Drawing.Size(255, 22);
      this.tsmiWydzialyKsiagWieczystych.Text = "Wydziały Ksiąg Wieczystych";
      this.tsmiWydzialyKsiagWieczystych.Click += new System.EventHandler(this.tsmiWydzialyKsiagWieczystych_Click);
      // 
      // tsmiOrganyPodatkowe
      // 
      this.tsmiOrganyPodatkowe.Name = "tsmiOrganyPodatkowe";
      this.tsmiOrganyPodatkowe.Size = new System.Drawing.Size(255, 22);
      this.tsmiOrganyPodatkowe.Text = "Organy Podatkowe";
      this.tsmiOrganyPodatkowe.Click += new System.EventHandler(this.tsmiOrganyPodatkowe_Click);
      // 
      // konfiguracjaToolStripMenuItem
      // 
      this.konfiguracjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.konfComboToolStripMenuItem});
      this.konfiguracjaToolStripMenuItem.Name = "konfiguracjaToolStripMenuItem";
      this.konfiguracjaToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
      this.konfiguracjaToolStripMenuItem.Text = "Konfiguracja";
      // 
      // konfComboToolStripMenuItem
      // 
      this.konfComboToolStripMenuItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.konfComboToolStripMenuItem.Items.AddRange(new object[] {
            "Testowa",
            "Produkcyjna"});
      this.konfComboToolStripMenuItem.Name = "konfComboToolStripMenuItem";
      this.konfComboToolStripMenuItem.Size = new System.Drawing.Size(152, 21);
      this.konfComboToolStripMenuItem.SelectedIndexChanged += new System.EventHandler(this.konfComboToolStripMenuItem_SelectedIndexChanged);
      // 
      // pomocToolStripMenuItem
      // 
      this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOProgramie});
      this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
      this.pomocToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
      this.pomocToolStripMenuItem.Text = "Pomoc";
      // 
      // tsmiOProgramie
      // 
      this.tsmiOProgramie.Name = "tsmiOProgramie";
      this.tsmiOProgramie.Size = new System.Drawing.Size(152, 22);
      this.tsmiOProgramie.Text = "O programie";
      this.tsmiOProgramie.Click += new System.EventHandler(this.tsmiOProgramie_Click);
      // 
      // lWersjaUslug
      // 
      this.lWersjaUslug.AutoSize = true;
      this.lWersjaUslug.BackColor = System.Drawing.Color.White;
      this.lWersjaUslug.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lWersjaUslug.Location = new System.Drawing.Point(6, 41);
      this.lWersjaUslug.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lWersjaUslug.Name = "lWersjaUslug";
      this.lWersjaUslug.Size = new System.Drawing.Size(85, 17);
      this.lWersjaUslug.TabIndex = 3;
      this.lWersjaUslug.Text = "Wersja usług: {0}";
      this.lWersjaUslug.UseCompatibleTextRendering = true;
      this.lWersjaUslug.DoubleClick += new System.EventHandler(this.lWersjaUslug_DoubleClick);
      // 
      // lWersjaAplikacji
      // 
      this.lWersjaAplikacji.AutoSize = true;
      this.lWersjaAplikacji.BackColor = System.Drawing.Color.White;
      this.lWersjaAplikacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lWersjaAplikacji.Location = new System.Drawing.Point(6, 27);
      this.lWersjaAplikacji.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lWersjaAplikacji.Name = "lWersjaAplikacji";
      this.lWersjaAplikacji.Size = new System.Drawing.Size(97, 17);
      this.lWersjaAplikacji.TabIndex = 2;
      this.lWersjaAplikacji.Text = "Wersja aplikacji: {0}";
      this.lWersjaAplikacji.UseCompatibleTextRendering = true;
      // 
      // panel1
      // 
      this.panel1.BackgroundImage = global::Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Properties.Resources.BannerTło;
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.lWersjaUslug);
      this.panel1.Controls.Add(this.pictureBox1);
      this.panel1.Controls.Add(this.lWersjaAplikacji);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Margin = new System.Windows.Forms.Padding(2);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(800, 64);
      this.panel1.TabIndex = 0;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.Location = new System.Drawing.Point(2, 3);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(173, 24);
      this.label1.TabIndex = 1;
      this.label1.Text = "Klient Brokera JALLANIA";
      // 
      // pictureBox1
      // 
      this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pictureBox1.Image = global::Pelrenor.JALLANIA.Broker.Aplikacje.Klient.Properties.Resources.Banner;
      this.pictureBox1.Location = new System.Drawing.Point(553, 0);
      this.pictureBox1.Margin = new System.Windows.Forms.Padding(2);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(330, 65);
      this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.pictureBox1.TabIndex = 0;
      this.pictureBox1.TabStop = false;
      // 
      // folderBrowserDialog1
      // 
      this.folderBrowserDialog1.Description = "Wskaż lokalizację repozytorium zawiadomień";
      this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.MyComputer;
      // 
      // contextMenuStrip1
      // 
      this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiWyswietlZawiadomienie,
            this.tsmiSprawdzStatusZawiadomienia,
            this.toolStripMenuItem1,
            this.tsmiPrzyjmijZawiadomienie,
            this.tsmiOdrzucZawiadomienie});
      this.contextMenuStrip1.Name = "contextMenuStrip1";
      this.contextMenuStrip1.Size = new System.Drawing.Size(221, 98);
      // 
      // tsmiWyswietlZawiadomienie
      // 
      this.tsmiWyswietlZawiadomienie.Name = "tsmiWyswietlZawiadomienie";
      this.tsmiWyswietlZawiadomienie.Size = new System.Drawing.Size(220, 22);
      this.tsmiWyswietlZawiadomienie.Text = "Wyświetl zawiadomienie";
      this.tsmiWyswietlZawiadomienie.Click += new System.EventHandler(this.tsmiWyswietlZawiadomienie_Click);
      // 
      // tsmiSprawdzStatusZawiadomienia
      // 
      this.tsmiSprawdzStatusZawiadomienia.Name = "tsmiSprawdzStatusZawiadomienia";
      this.tsmiSprawdzStatusZawiadomienia.Size = new System.Drawing.Size(220, 22);
      this.tsmiSprawdzStatusZawiadomienia.Text = "Sprawdź status zawiadomienia";
      this.tsmiSprawdzStatusZawiadomienia.Click += new System.EventHandler(this.tsmiSprawdzStatusZawiadomienia_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
      // 
      // tsmiPrzyjmijZawiadomienie
      // 
      this.tsmiPrzyjmijZawiadomienie.Enabled = false;
      this.tsmiPrzyjmijZawiadomienie.Name = "tsmiPrzyjmijZawiadomienie";
      this.tsmiPrzyjmijZawiadomienie.Size = new System.Drawing.Size(220, 22);
      this.tsmiPrzyjmijZawiadomienie.Text = "Przyjmij zawiadomienie";
      // 
      // tsmiOdrzucZawiadomienie
      // 
      this.tsmiOdrzucZawiadomienie.Enabled = false;
      this.tsmiOdrzucZawiadomienie.Name = "tsmiOdrzucZawiadomienie";
      this.tsmiOdrzucZawiadomienie.Size = new System.Drawing.Size(220, 22);
      this.tsmiOdrzucZawiadomienie.Text = "Odrzuć zawiadomienie";
      // 
      // loggedToolStripMenuItem
      // 
      this.loggedToolStripMenuItem.Name = "loggedToolStripMenuItem";
      this.loggedToolStripMenuItem.Size = new System.Drawing.Size(91, 20);
      this.loggedToolStripMenuItem.Text = "Niezalogowany";
      this.loggedToolStripMenuItem.Click += new System.EventHandler(this.loggedToolStripMenuItem_Click);
      // 
      // OknoGlowne
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(800, 352);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "OknoGlowne";
      this.Text = "Klient Brokera JALLANIA";
      this.Load += new System.EventHandler(this.OknoGlowne_Load);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pbMenu)).EndInit();
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
      this.contextMenuStrip1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem notificationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tsmiSprawdzKolejkiZawiadomien;
    private System.Windows.Forms.ToolStripMenuItem tsmiRejestrujZawiadomienie;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem tsmiLokalizacjaRepozytoriumZawiadomien;
    private System.Windows.Forms.ToolStripMenuItem tsmiCertyfikatDoPodpisuZawiadomien;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.TreeView treeView1;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Panel panel5;
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.Timer timer1;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
	  private System.Windows.Forms.ToolStripMenuItem tsmiZawiadomienieDoJallania;
    private System.Windows.Forms.ToolStripMenuItem tsmiZawiadomienieDoNkw;
    private System.Windows.Forms.ToolStripMenuItem tsmiZawiadomienieDoOp;
    private System.Windows.Forms.ToolStripMenuItem tsmiWydzialyKsiagWieczystych;
    private System.Windows.Forms.ToolStripMenuItem tsmiOrganyPodatkowe;
    private System.Windows.Forms.ColumnHeader chId;
    private System.Windows.Forms.ColumnHeader chTyp;
    private System.Windows.Forms.ColumnHeader chNadawcaAdresat;
    private System.Windows.Forms.ColumnHeader chNumerKolejny;
    private System.Windows.Forms.ColumnHeader chIdentyfikatorZmiany;
    private System.Windows.Forms.ColumnHeader chStatus;
    private System.Windows.Forms.ColumnHeader chData;
    private System.Windows.Forms.PictureBox pbMenu;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem tsmiWyswietlZawiadomienie;
    private System.Windows.Forms.ToolStripMenuItem tsmiSprawdzStatusZawiadomienia;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem tsmiPrzyjmijZawiadomienie;
    private System.Windows.Forms.ToolStripMenuItem tsmiOdrzucZawiadomienie;
    private System.Windows.Forms.ProgressBar pbPasekPostepu;
    private System.Windows.Forms.Label lPasekPostepu;
    private System.Windows.Forms.Label lWersjaUslug;
    private System.Windows.Forms.Label lWersjaAplikacji;
	  private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
	  private System.Windows.Forms.ToolStripMenuItem tsmiOProgramie;
    private System.Windows.Forms.ToolStripMenuItem konfiguracjaToolStripMenuItem;
    private System.Windows.Forms.ToolStripComboBox konfComboToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loggedToolStripMenuItem;
  }
}
