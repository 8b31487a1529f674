using System;
using System.Drawing;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// The "please wait" dialog shown while a service call runs. It stays up until the caller
	/// closes it from the call's completion, or until the user cancels it.
	/// </summary>
	public class dlgStatus : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnCancel;
		private CancelObject _cancel;
		private bool _canceled;

		public dlgStatus()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(12, 12);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(296, 40);
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(122, 60);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// dlgStatus
			// 
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "dlgStatus";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Please Wait";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// True once the user has canceled the wait.
		/// </summary>
		public bool Canceled
		{
			get { return _canceled; }
		}

		public string StatusText
		{
			set { lblStatus.Text = value; }
		}

		public void ShowWait(IWin32Window owner, string text, bool cancelable)
		{
			ShowWait(owner, text, cancelable, null);
		}

		/// <summary>
		/// Shows the text until the dialog is closed; canceling also marks the cancel object.
		/// </summary>
		public void ShowWait(IWin32Window owner, string text, bool cancelable, CancelObject cancel)
		{
			_cancel = cancel;
			_canceled = false;
			lblStatus.Text = text;
			btnCancel.Visible = cancelable;
			this.ShowDialog(owner);
		}

		/// <summary>
		/// Ends the wait. While shown it is ended through its DialogResult, as a modal dialog is
		/// (a Close is dropped under Mono while the caller's own modal window is the active one),
		/// and hidden at once, so a message the caller shows next does not sit over the wait.
		/// </summary>
		public new void Close()
		{
			if (this.Modal)
			{
				this.DialogResult = DialogResult.OK;
				this.Hide();
			}
			else
			{
				base.Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			_canceled = true;
			if (_cancel != null)
			{
				_cancel.Cancelled = true;
			}
			this.Close();
		}
	}
}
