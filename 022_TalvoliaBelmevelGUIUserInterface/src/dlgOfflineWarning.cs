/*
 * Notice that a queued print job waits until the user is back online. OK saves the checkbox as
 * OfflineDialogPreferences.HideDialog through UserSettings, and OK's DialogResult closes the
 * dialog.
 */
using System;
using System.Windows.Forms;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// Tells the user that, while offline, the print job waits in the queue. "Don't show
	/// again" is kept in the user's settings.
	/// </summary>
	public class dlgOfflineWarning : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.CheckBox chkDontShow;
		private System.Windows.Forms.Button btnOK;

		public dlgOfflineWarning()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new System.Windows.Forms.Label();
			this.chkDontShow = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(336, 56);
			this.lblMessage.Text = "You are not connected to the Internet. Your print job has been added to your print jobs, and you can place the order once you are back online.";
			// 
			// chkDontShow
			// 
			this.chkDontShow.Location = new System.Drawing.Point(12, 76);
			this.chkDontShow.Name = "chkDontShow";
			this.chkDontShow.Size = new System.Drawing.Size(240, 24);
			this.chkDontShow.Text = "Don't show this message again";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(272, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 24);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// dlgOfflineWarning
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(360, 112);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkDontShow);
			this.Controls.Add(this.lblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgOfflineWarning";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Working Offline";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Only OK saves. Closing with the title-bar button leaves the saved preference as it was.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			OfflineDialogPreferences preferences = new OfflineDialogPreferences();
			preferences.HideDialog = chkDontShow.Checked;
			UserSettings.Instance.Save(preferences);
		}
	}
}
