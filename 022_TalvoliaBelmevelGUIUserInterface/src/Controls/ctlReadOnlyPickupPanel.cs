/*
 * Shows an order's pickup details: a requested-by date, the production location of the first
 * shipment, and the sender's contact lines. The constructor saves the requested-by label's
 * designer text as a format template, and the Order setter formats into it. Setting Order again
 * therefore starts from the template, not from text that was already filled in. One StringBuilder
 * is cleared and reused for each label.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Text;

	using Talvolia.Belmevel.BO.Interfaces;

	public class ctlReadOnlyPickupPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _grpPickUp;
		private System.Windows.Forms.Label _lblPickUp;
		private System.Windows.Forms.Label _lblPickUpStatic;
		private System.Windows.Forms.Label _lblLocation;
		private System.Windows.Forms.Label _lblLocationStatic;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label _lblRequestedBy;

		private string _requestedByTemplate;

		public ctlReadOnlyPickupPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			SetStyle(ControlStyles.DoubleBuffer |
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint, true);

			#region Init templates
			// This must run after InitializeComponent, which sets the "{0}" text read here. It is
			// read only once because the setter overwrites the label.
			_requestedByTemplate = _lblRequestedBy.Text;
			#endregion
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._grpPickUp = new System.Windows.Forms.GroupBox();
			this._lblPickUp = new System.Windows.Forms.Label();
			this._lblPickUpStatic = new System.Windows.Forms.Label();
			this._lblLocation = new System.Windows.Forms.Label();
			this._lblLocationStatic = new System.Windows.Forms.Label();
			this._lblRequestedBy = new System.Windows.Forms.Label();
			this._grpPickUp.SuspendLayout();
			this.SuspendLayout();
			// 
			// _grpPickUp
			// 
			this._grpPickUp.Controls.Add(this._lblPickUp);
			this._grpPickUp.Controls.Add(this._lblPickUpStatic);
			this._grpPickUp.Controls.Add(this._lblLocation);
			this._grpPickUp.Controls.Add(this._lblLocationStatic);
			this._grpPickUp.Controls.Add(this._lblRequestedBy);
			this._grpPickUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grpPickUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._grpPickUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._grpPickUp.ForeColor = System.Drawing.SystemColors.Highlight;
			this._grpPickUp.Location = new System.Drawing.Point(0, 0);
			this._grpPickUp.Name = "_grpPickUp";
			this._grpPickUp.Size = new System.Drawing.Size(534, 126);
			this._grpPickUp.TabIndex = 0;
			this._grpPickUp.TabStop = false;
			this._grpPickUp.Text = "Pickup at Brightleaf Print";
			// 
			// _lblPickUp
			// 
			this._lblPickUp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblPickUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblPickUp.Location = new System.Drawing.Point(296, 68);
			this._lblPickUp.Name = "_lblPickUp";
			this._lblPickUp.Size = new System.Drawing.Size(220, 56);
			this._lblPickUp.TabIndex = 10;
			this._lblPickUp.Text = "{0}";
			// 
			// _lblPickUpStatic
			// 
			this._lblPickUpStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblPickUpStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblPickUpStatic.Location = new System.Drawing.Point(286, 52);
			this._lblPickUpStatic.Name = "_lblPickUpStatic";
			this._lblPickUpStatic.Size = new System.Drawing.Size(200, 14);
			this._lblPickUpStatic.TabIndex = 9;
			this._lblPickUpStatic.Text = "Pickup By";
			// 
			// _lblLocation
			// 
			this._lblLocation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblLocation.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblLocation.Location = new System.Drawing.Point(18, 68);
			this._lblLocation.Name = "_lblLocation";
			this._lblLocation.Size = new System.Drawing.Size(220, 56);
			this._lblLocation.TabIndex = 8;
			this._lblLocation.Text = "{0}";
			// 
			// _lblLocationStatic
			// 
			this._lblLocationStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblLocationStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblLocationStatic.Location = new System.Drawing.Point(8, 52);
			this._lblLocationStatic.Name = "_lblLocationStatic";
			this._lblLocationStatic.Size = new System.Drawing.Size(200, 14);
			this._lblLocationStatic.TabIndex = 7;
			this._lblLocationStatic.Text = "Brightleaf Print Location";
			// 
			// _lblRequestedBy
			// 
			this._lblRequestedBy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblRequestedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblRequestedBy.Location = new System.Drawing.Point(8, 18);
			this._lblRequestedBy.Name = "_lblRequestedBy";
			this._lblRequestedBy.Size = new System.Drawing.Size(358, 14);
			this._lblRequestedBy.TabIndex = 6;
			this._lblRequestedBy.Text = "Requested by {0}";
			// 
			// ctlReadOnlyPickupPanel
			// 
			this.Controls.Add(this._grpPickUp);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.Highlight;
			this.Name = "ctlReadOnlyPickupPanel";
			this.Size = new System.Drawing.Size(534, 126);
			this._grpPickUp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order being pickuped up.
		/// </summary>
		public IOrder Order
		{
			set
			{
				//requested by date
				StringBuilder strBldr = new StringBuilder();
				// "M" gives a month-and-day pattern from the current culture, e.g. "June 15" in US
				// English. The combined text then replaces {0} in the template, e.g. "Requested by
				// June 15, 6:15 PM".
				strBldr.Append(value.ProduceByDate.ToString("M"));
				strBldr.Append(", ");
				strBldr.Append(value.ProduceByDate.ToString("t"));//t = 6:15 PM format	
				_lblRequestedBy.Text = string.Format( _requestedByTemplate, strBldr.ToString() );

				//pickup info (shipment 0)
				IShipment shipment = value.Shipments[0] as IShipment;
				// Only shipment 0 is shown. The order must have at least one shipment, and its
				// production location must be an ITalvoliaProductionLocation; otherwise the as-cast
				// yields null and the next line throws.
				ITalvoliaProductionLocation loc = 
					shipment.PickupDeliveryMethod.ProductionLocation as ITalvoliaProductionLocation;
				// Clears the builder so the date text does not carry over into the location label.
				strBldr.Remove(0, strBldr.Length);
				strBldr.Append(loc.StoreName);
				strBldr.Append("\n");
				strBldr.Append(loc.LocationContactInfo.Address.Address1);
				strBldr.Append("\n");
				// A null or empty second address line adds no line at all.
				if (loc.LocationContactInfo.Address.Address2 != null &&
					loc.LocationContactInfo.Address.Address2.Length > 0
					)
				{
					strBldr.Append(loc.LocationContactInfo.Address.Address2);
					strBldr.Append("\n");
				}
				strBldr.Append(loc.LocationContactInfo.Address.CityStateZip);
				strBldr.Append("\n");
				strBldr.Append ( GUIFormat.FormatPhone(loc.LocationContactInfo.Address.Phone) );
				_lblLocation.Text = strBldr.ToString();
					

				//sender info
				strBldr.Remove(0, strBldr.Length);
				// Each sender line, including the last one, ends with a newline.
				strBldr.Append(value.Sender.FullName);
				strBldr.Append("\n");
				strBldr.Append(GUIFormat.FormatPhone(value.Sender.Address.Phone));
				strBldr.Append("\n");
				strBldr.Append(value.Sender.Address.Email);
				strBldr.Append("\n");
				_lblPickUp.Text = strBldr.ToString();

			}//set
		}//Order
	}//ctlReadOnlyPickupPanel
}
