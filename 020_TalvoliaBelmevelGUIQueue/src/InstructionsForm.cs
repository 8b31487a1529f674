using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.GUI.Queue
{
	/// <summary>
	/// Tells how to add another print job to the queued order. Shown when the main program has
	/// queued a job, until the user checks "Don't show this again".
	/// </summary>
	public class InstructionsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label _instructionsLabel;
		private System.Windows.Forms.CheckBox _dontShowCheckBox;
		private System.Windows.Forms.Button _okButton;
		private System.ComponentModel.Container components = null;

		public InstructionsForm()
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
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			this._instructionsLabel = new System.Windows.Forms.Label();
			this._dontShowCheckBox = new System.Windows.Forms.CheckBox();
			this._okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _instructionsLabel
			// 
			this._instructionsLabel.Location = new System.Drawing.Point(12, 12);
			this._instructionsLabel.Name = "_instructionsLabel";
			this._instructionsLabel.Size = new System.Drawing.Size(376, 112);
			this._instructionsLabel.TabIndex = 0;
			this._instructionsLabel.Text = "Your print job has been added to your order.\r\n\r\n" +
				"To add another print job, open the document in its program and print it to the " +
				"File, Print PriraVik Evnezo\'s printer.\r\n\r\n" +
				"When all your print jobs are in, open the print jobs window from the tray icon and click Place Order.";
			// 
			// _dontShowCheckBox
			// 
			this._dontShowCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._dontShowCheckBox.Location = new System.Drawing.Point(12, 132);
			this._dontShowCheckBox.Name = "_dontShowCheckBox";
			this._dontShowCheckBox.Size = new System.Drawing.Size(250, 20);
			this._dontShowCheckBox.TabIndex = 1;
			this._dontShowCheckBox.Text = "Don\'t show this again";
			// 
			// _okButton
			// 
			this._okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this._okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._okButton.Location = new System.Drawing.Point(303, 130);
			this._okButton.Name = "_okButton";
			this._okButton.Size = new System.Drawing.Size(85, 23);
			this._okButton.TabIndex = 2;
			this._okButton.Text = "OK";
			this._okButton.Click += new System.EventHandler(this._okButton_Click);
			// 
			// InstructionsForm
			// 
			this.AcceptButton = this._okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(400, 164);
			this.Controls.Add(this._okButton);
			this.Controls.Add(this._dontShowCheckBox);
			this.Controls.Add(this._instructionsLabel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InstructionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Another Print Job";
			this.TopMost = true;
			this.Closed += new System.EventHandler(this.InstructionsForm_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void InstructionsForm_Closed(object sender, System.EventArgs e)
		{
			// Only a checked box is saved, so closing with it clear keeps the instructions coming.
			if (_dontShowCheckBox.Checked)
			{
				Preferences pref = (Preferences)UserSettings.Instance.Load(typeof(Preferences));
				pref.DontShowInstructionsWindow = true;
				UserSettings.Instance.Save(pref);
			}
		}
	}
}
