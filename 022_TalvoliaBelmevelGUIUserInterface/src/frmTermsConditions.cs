/*
 * Shows fixed terms text in a read-only scrolling box with one OK button, which closes the dialog
 * with OK and also answers Enter.
 */
using System;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// The terms and conditions the customer agrees to before placing an order.
	/// </summary>
	public class frmTermsConditions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtTerms;
		private System.Windows.Forms.Button btnOK;

		public frmTermsConditions()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtTerms = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtTerms
			// 
			this.txtTerms.Location = new System.Drawing.Point(12, 12);
			this.txtTerms.Multiline = true;
			this.txtTerms.Name = "txtTerms";
			this.txtTerms.ReadOnly = true;
			this.txtTerms.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTerms.Size = new System.Drawing.Size(456, 280);
			this.txtTerms.Text = "Orders are produced as submitted: the customer is responsible for the content, the print options and the delivery details chosen. "
				+ "Prices shown before the order is placed are estimates; the order is charged at the price confirmed when it is placed. "
				+ "Pickup orders are held at the chosen store; shipped orders are sent to the address given. "
				+ "Payment is taken by the chosen card or account when the order is placed.";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(392, 300);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 24);
			this.btnOK.Text = "OK";
			// 
			// frmTermsConditions
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(480, 336);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtTerms);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTermsConditions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Terms and Conditions";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
