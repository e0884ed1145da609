using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GaltaLix.PESEL.Common.UI
{
	/// <summary>
	/// Abstract class which allows configuration of the <see cref="IPESELAdapter"/>
	/// </summary>
	/// <remarks>
	/// Warning: Must extend this class if you don't create the appropriate
	/// <see cref="PESELAdapterParameters">PESELAdapterParameters</see>
	/// </remarks>
	/// <seealso cref="IPESELAdapter"/>
	/// <seealso cref="IPESELAdapter.UIParamConfigControl"/>
	/// <seealso cref="IPESELAdapter.Parameters"/>
	/// <seealso cref="PESELAdapterParameters"/>
	[Serializable]
	public class PESELParamConfigDialog : Form
	{
		protected Button bOk;
		protected Button bCancel;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Subclasses that read this field directly may see null, because only the Parameters
		/// getter creates it.
		/// </summary>
		protected PESELAdapterParameters m_parameters;

		/// <summary>
		/// Set/get current parameters for the adapter.
		/// </summary>
		/// <remarks>
		/// Use getter in your Adapter to obtain parameters to be set,
		/// and setter in the IPESELAdapter.UIParamConfigControl to set the 
		/// parameters.
		/// </remarks>
		/// <seealso cref="IPESELAdapter"/>
		/// <seealso cref="IPESELAdapter.UIParamConfigControl"/>
		/// <seealso cref="IPESELAdapter.Parameters"/>
		public virtual PESELAdapterParameters Parameters
		{
			get 
			{
				// A missing or nulled collection is replaced by an empty one, so this getter never
				// returns null.
				if (m_parameters == null)
				{
					m_parameters = new PESELAdapterParameters();
				}
				return m_parameters;
			}
			set
			{
				m_parameters = value;
			}
		}

		public PESELParamConfigDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bOk = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bOk
			// 
			this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.None);
			this.bOk.Location = new System.Drawing.Point(162, 31);
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(80, 23);
			this.bOk.TabIndex = 2;
			this.bOk.Text = "Zatwierdź";
			this.bOk.Click += new System.EventHandler(this.bOk_Click);
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right) | System.Windows.Forms.AnchorStyles.None);
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(248, 31);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 3;
			this.bCancel.Text = "Anuluj";
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// PESELParamConfigDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 61);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.bCancel,
																		  this.bOk});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(336, 86);
			this.Name = "PESELParamConfigDialog";
			this.Padding = new System.Windows.Forms.Padding(4);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Konfiguracja parametrów połączenia PESEL";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// bCancel already carries DialogResult.Cancel. Setting it here and calling Close ends the
		/// form whether or not it was shown modally.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void bOk_Click(object sender, System.EventArgs e)
		{
		}
	}
}
