namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    partial class OknoNoweZawiadomienieEgib2Jallania
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            this.pbPasekPostepu = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // btnZaloguj
            // 
            this.btnZaloguj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaloguj.Location = new System.Drawing.Point(269, 176);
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
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(386, 176);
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
            this.txtNumerZmiany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumerZmiany.Location = new System.Drawing.Point(143, 10);
            this.txtNumerZmiany.Name = "txtNumerZmiany";
            this.txtNumerZmiany.Size = new System.Drawing.Size(350, 22);
            this.txtNumerZmiany.TabIndex = 1;
            // 
            // txtNumerKolejny
            // 
            this.txtNumerKolejny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumerKolejny.Location = new System.Drawing.Point(143, 38);
            this.txtNumerKolejny.Name = "txtNumerKolejny";
            this.txtNumerKolejny.Size = new System.Drawing.Size(350, 22);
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
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "GML:";
            // 
            // txtGml
            // 
            this.txtGml.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGml.Location = new System.Drawing.Point(143, 123);
            this.txtGml.Name = "txtGml";
            this.txtGml.Size = new System.Drawing.Size(322, 22);
            this.txtGml.TabIndex = 6;
            // 
            // btnGml
            // 
            this.btnGml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGml.Location = new System.Drawing.Point(467, 120);
            this.btnGml.Name = "btnGml";
            this.btnGml.Size = new System.Drawing.Size(30, 29);
            this.btnGml.TabIndex = 7;
            this.btnGml.Text = "..";
            this.btnGml.UseVisualStyleBackColor = true;
            this.btnGml.Click += new System.EventHandler(this.btnGml_Click);
            // 
            // chUseFtpServer
            // 
            this.chUseFtpServer.AutoSize = true;
            this.chUseFtpServer.Location = new System.Drawing.Point(143, 150);
            this.chUseFtpServer.Name = "chUseFtpServer";
            this.chUseFtpServer.Size = new System.Drawing.Size(236, 21);
            this.chUseFtpServer.TabIndex = 8;
            this.chUseFtpServer.Text = "Rejestruj z użyciem serwera FTP";
            this.chUseFtpServer.UseVisualStyleBackColor = true;
            // 
            // txtAdresat
            // 
            this.txtAdresat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdresat.Location = new System.Drawing.Point(143, 66);
            this.txtAdresat.Name = "txtAdresat";
            this.txtAdresat.Size = new System.Drawing.Size(350, 22);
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
            this.openFileDialog1.Filter = "Plik GML|*.gml|Plik XML|*.xml";
            this.openFileDialog1.Title = "Wybierz inicjalny/różnicowy zbiór danych w formacie GML";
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
            this.txtCertyfikat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCertyfikat.Location = new System.Drawing.Point(143, 95);
            this.txtCertyfikat.Name = "txtCertyfikat";
            this.txtCertyfikat.Size = new System.Drawing.Size(350, 22);
            this.txtCertyfikat.TabIndex = 12;
            // 
            // cboCertyfikat
            // 
            this.cboCertyfikat.FormattingEnabled = true;
            this.cboCertyfikat.Location = new System.Drawing.Point(143, 95);
            this.cboCertyfikat.Name = "cboCertyfikat";
            this.cboCertyfikat.Size = new System.Drawing.Size(350, 24);
            this.cboCertyfikat.TabIndex = 13;
            // 
            // pbPasekPostepu
            // 
            this.pbPasekPostepu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPasekPostepu.Location = new System.Drawing.Point(6, 194);
            this.pbPasekPostepu.MarqueeAnimationSpeed = 10;
            this.pbPasekPostepu.Name = "pbPasekPostepu";
            this.pbPasekPostepu.Size = new System.Drawing.Size(204, 10);
            this.pbPasekPostepu.TabIndex = 14;
            this.pbPasekPostepu.Value = 30;
            this.pbPasekPostepu.Visible = false;
            // 
            // OknoNoweZawiadomienieEgib2Jallania
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(501, 210);
            this.Controls.Add(this.pbPasekPostepu);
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
            this.Name = "OknoNoweZawiadomienieEgib2Jallania";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rejestracja zawiadomienia z EGiB do JALLANIA";
            this.Load += new System.EventHandler(this.OknoNoweZawiadomienieEbib2Jallania_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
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
        private System.Windows.Forms.TextBox txtAdresat;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtCertyfikat;
        private System.Windows.Forms.ComboBox cboCertyfikat;
        private System.Windows.Forms.ProgressBar pbPasekPostepu;
    }
}
