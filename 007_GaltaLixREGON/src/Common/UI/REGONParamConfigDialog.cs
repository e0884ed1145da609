using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GaltaLix.REGON.Common;

namespace GaltaLix.REGON.Common.UI
{
	/// <summary>
	/// Basic class that provides <br/>
	/// abstract configuration dialog<br/>
	/// dedicated for IREGONAdapter-implementation.<br/>
	/// The usage scenario is as follows:<br/>
	/// <ol><li>First one must derive</li></ol>
	/// </summary>
    public class REGONParamConfigDialog : System.Windows.Forms.Form
    {
		protected System.Windows.Forms.Button bOk;
        protected System.Windows.Forms.Button bCancel;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Backing field. Read it through Parameters to get an instance that is never null.
		/// </summary>
		protected REGONAdapterParameters m_parameters;



		/// <summary>
		/// Created on first read, so derived dialogs never see null. Assigning a new instance
		/// leaves holders of the old one with the old values.
		/// </summary>
		public virtual REGONAdapterParameters Parameters
		{
			get
			{
				if (m_parameters == null)
				{
					m_parameters = new REGONAdapterParameters();
				}
				return m_parameters;
			}
			set
			{
				m_parameters = value;
			}
		}

        public REGONParamConfigDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
		/// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

			// bOk
			this.bOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.bOk.Location = new System.Drawing.Point(192, 56);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(80, 23);
			this.bOk.TabIndex = 2;
			this.bOk.Text = "OK";
			this.bOk.Click += new System.EventHandler(this.bOk_Click);

            // bCancel
            this.bCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right);
            this.bCancel.Location = new System.Drawing.Point(280, 56);
            this.bCancel.Name = "bCancel";
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancel";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);

            // REGONParamConfigDialog
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(360, 85);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOk);
            this.MinimumSize = new System.Drawing.Size(336, 112);
            this.Name = "REGONParamConfigDialog";
            this.Text = "REGONParamConfigDialog";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// DialogResult is set before Close so that ShowDialog returns Cancel.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void bOk_Click(object sender, System.EventArgs e)
		{
		}
	}
}
