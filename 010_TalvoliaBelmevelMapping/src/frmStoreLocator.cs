/*
 * Hosts one ctlMapControl and passes its properties straight through to it. The caller sets
 * SourceAddress, RequestedDate and InitialNearbyResults before ShowDialog, then reads
 * SelectedAddress and RequestedDate once the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.MappingObjects;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// Summary description for StoreLocator.
	/// </summary>
	public class frmStoreLocator : System.Windows.Forms.Form
	{
		private ctlMapControl ctlMapControl1;
		private System.ComponentModel.Container components = null;
		#region properties

		internal Talvolia.Belmevel.MappingObjects.Location SourceAddress
		{
			get
			{
				return this.ctlMapControl1.SourceAddress;
			}
			set
			{
				this.ctlMapControl1.SourceAddress = value;
			}
		}			
		internal Talvolia.Belmevel.MappingObjects.LocationResult InitialNearbyResults
		{
			get
			{
				// Only the setter forwards to the control; reading this property gives null, not
				// the control's value.
				return null;
			}
			set
			{
				ctlMapControl1.InitialNearbyResults = value;
			}
		}	
		internal Talvolia.Belmevel.BO.Interfaces.ITalvoliaProductionLocation SelectedAddress
		{
			get
			{
				// The chosen store comes from the map control, so it is only meaningful after the
				// dialog has closed without Cancel.
				return ctlMapControl1.SelectedLocation;
			}
		}
		internal System.DateTime RequestedDate
		{
			get
			{
				return this.ctlMapControl1.RequestedDate;
			}
			set
			{
				this.ctlMapControl1.RequestedDate = value;
			}
		}	
		#endregion
	
		public frmStoreLocator()
		{
			InitializeComponent();

			// Fix flickering issues on table view, etc.
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);
		}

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
				
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStoreLocator));
			this.ctlMapControl1 = new Talvolia.Belmevel.Mapping.ctlMapControl();
			this.SuspendLayout();
			// 
			// ctlMapControl1
			// 
			this.ctlMapControl1.Location = new System.Drawing.Point(0, 0);
			this.ctlMapControl1.Name = "ctlMapControl1";
			this.ctlMapControl1.Size = new System.Drawing.Size(504, 648);
			this.ctlMapControl1.SourceAddress = null;
			this.ctlMapControl1.TabIndex = 0;
			// 
			// frmStoreLocator
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 646);
			this.Controls.Add(this.ctlMapControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStoreLocator";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Center Locator";
			this.ResumeLayout(false);

		}
	}
}
