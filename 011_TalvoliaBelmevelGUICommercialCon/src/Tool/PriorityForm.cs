/*
 * Dialog that lists the available delivery priorities in a drop-down and returns the choice as a
 * SimplePriority. OK and Cancel close it through their DialogResult values. The constructor fills
 * the list. The Priority property converts in both directions between the list's items and the
 * stored form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	/// <summary>
	/// Dialog for selecting a delivery priority.
	/// </summary>
	public class PriorityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ComboBox cbPriority;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region constructors

		public PriorityForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The list offered is exactly what PriraVikDeliveryMethod reports as available priority
			// options.
			Talvolia.Belmevel.BO.Classes.PriraVikDeliveryMethod fxMethodVar = new PriraVikDeliveryMethod();
			System.Collections.ArrayList priorityList = new System.Collections.ArrayList(fxMethodVar.AvailablePriorityOptions);
			cbPriority.Items.AddRange(priorityList.ToArray());
			// Preselects the first option, so the list must hold at least one item at this point.
			cbPriority.SelectedIndex =0;
		}
		
		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbPriority = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "PriraVik priority:";
			// 
			// cbPriority
			// 
			this.cbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriority.Location = new System.Drawing.Point(11, 27);
			this.cbPriority.Name = "cbPriority";
			this.cbPriority.Size = new System.Drawing.Size(140, 21);
			this.cbPriority.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(162, 11);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(162, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// PriorityForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(248, 76);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cbPriority);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PriorityForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select PriraVik Priority";
			this.ResumeLayout(false);

		}
		
		#endregion

		#region properties

		public SimplePriority Priority
		{
			get
			{
				// The cast expects every list item to implement IPriorityType, which holds because
				// the items come from AvailablePriorityOptions.
				IPriorityType priType = (Talvolia.Belmevel.BO.Interfaces.IPriorityType)cbPriority.SelectedItem;
				SimplePriority pri = SimplePriority.FromPriorityType(priType);
				return pri;
			}
			set
			{
				IPriorityType priType = value.ToPriorityType();
				// The converted object is selected only if it equals an item already in the list.
				cbPriority.SelectedItem = priType as Talvolia.Belmevel.BO.Interfaces.IPriorityType;

			}
		}
		#endregion
	}
}
