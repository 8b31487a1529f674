/*
 * Shows the executing assembly's version in a read-only box. txtInfo is protected so
 * dlgVersionInfo can append lines.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// The program's version in a small box.
	/// </summary>
	public class dlgSimpleVersionInfo : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Button btnOK;

		public dlgSimpleVersionInfo()
		{
			InitializeComponent();
			// This must follow InitializeComponent, which creates txtInfo.
			txtInfo.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		private void InitializeComponent()
		{
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtInfo
			// 
			this.txtInfo.Location = new System.Drawing.Point(12, 12);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInfo.Size = new System.Drawing.Size(336, 120);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(272, 140);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(76, 24);
			this.btnOK.Text = "OK";
			// 
			// dlgSimpleVersionInfo
			// 
			this.AcceptButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(360, 176);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgSimpleVersionInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Version";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
