/*
 * Modal preview window. The constructor rejects a null document and hands it to a PreviewControl
 * filling the form above a Close button, which is both accept and cancel button, so Enter and Esc
 * close it with OK.
 */
using System;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// The pages of the document as they will be printed, opened by the confirmation's Preview
	/// button.
	/// </summary>
	public class dlgPreview : System.Windows.Forms.Form
	{
		private PreviewControl previewControl;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnClose;

		public dlgPreview(IDocument document)
		{
			if (document == null)
				throw new ArgumentNullException("document");

			InitializeComponent();
			previewControl.Document = document;
		}

		private void InitializeComponent()
		{
			this.previewControl = new Talvolia.Belmevel.GUI.Controls.PreviewControl();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewControl
			// 
			this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewControl.Name = "previewControl";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(640, 40);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(552, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.Text = "Close";
			// 
			// dlgPreview
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(640, 600);
			this.Controls.Add(this.previewControl);
			this.Controls.Add(this.pnlButtons);
			this.MinimizeBox = false;
			this.Name = "dlgPreview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Preview";
			this.Load += new System.EventHandler(this.dlgPreview_Load);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void dlgPreview_Load(object sender, System.EventArgs e)
		{
			// This is turned on only once the form loads, after the constructor has set the
			// document.
			previewControl.IsActive = true;
		}
	}
}
