using System;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class OknoWersjaUslug : Form
    {
        private string _wersjaUslug;
            /// <summary>
            /// Required designer variable.
            /// </summary>
                private System.ComponentModel.IContainer components;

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
            this.txtWersjaUslug = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnZaloguj = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtWersjaUslug
            // 
            this.txtWersjaUslug.Location = new System.Drawing.Point(147, 16);
            this.txtWersjaUslug.Margin = new System.Windows.Forms.Padding(4);
            this.txtWersjaUslug.Name = "txtWersjaUslug";
            this.txtWersjaUslug.Size = new System.Drawing.Size(217, 22);
            this.txtWersjaUslug.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wersja usług:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtWersjaUslug);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(5, -2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(373, 52);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnZaloguj
            // 
            this.btnZaloguj.Location = new System.Drawing.Point(152, 54);
            this.btnZaloguj.Margin = new System.Windows.Forms.Padding(4);
            this.btnZaloguj.Name = "btnZaloguj";
            this.btnZaloguj.Size = new System.Drawing.Size(109, 30);
            this.btnZaloguj.TabIndex = 3;
            this.btnZaloguj.Text = "Zastosuj";
            this.btnZaloguj.UseVisualStyleBackColor = true;
            this.btnZaloguj.Click += new System.EventHandler(this.btnZaloguj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(269, 54);
            this.btnAnuluj.Margin = new System.Windows.Forms.Padding(4);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(109, 30);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // OknoWersjaUslug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(384, 89);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZaloguj);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OknoWersjaUslug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zmana wersji usług";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnZaloguj_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtWersjaUslug.Text))
            {
                MessageBox.Show(this, "Wprowadź wersję usług.", "Zmiana wersji usług", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtWersjaUslug.Focus();
                return;
            }
            _wersjaUslug = txtWersjaUslug.Text;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        public OknoWersjaUslug()
        {
            InitializeComponent();
        }

        public string WersjaUslug
        {
            get
            { 
                return _wersjaUslug;
            }
            set
            {
                _wersjaUslug = value;
                txtWersjaUslug.Text = value;
            }
        }

        #endregion

        #region Instancje kontrolek

        private TextBox txtWersjaUslug;
        private Label label1;
        private GroupBox groupBox1;
        private Button btnZaloguj;
        private Button btnAnuluj;
        #endregion
    }
}
