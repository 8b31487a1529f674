/*
 * A user control that shows an order's pickup details: the requested-by date, the store name,
 * address and phone from the first shipment's production location, and the sender's name, phone
 * and email. Setting Order fills every label at once. The Shipment, ProductionLocation and
 * BillingInfo getters read again from the stored order, so Order must be set before any of them is
 * used. The Directions link opens a directions form with that location and the order's billing
 * info.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Mapping;

#endregion

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	public class ctlOrderConfirmPickup : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbPickup;
		private System.Windows.Forms.Label lblRequestedByStatic;
		private System.Windows.Forms.Label lblRequestedBy;
		private System.Windows.Forms.Label lblLocationStatic;
		private System.Windows.Forms.Label lblPickupStatic;
		private System.Windows.Forms.Label lblLocationName;
		private System.Windows.Forms.Label lblLocationAddress1;
		private System.Windows.Forms.Label lblLocationState;
		private System.Windows.Forms.Label lblLocationPhoneStatic;
		private System.Windows.Forms.Label lblLocationPhone;
		private System.Windows.Forms.LinkLabel llLocationDirections;
		private System.Windows.Forms.Label lblPickupName;
		private System.Windows.Forms.Label lblPickupPhone;
		private System.Windows.Forms.Label lblPickupEmail;

		/// <summary>
		/// Written only by the Order setter. The other getters dereference it directly.
		/// </summary>
		private IOrder _order = null;

		private System.ComponentModel.Container components = null;

		public ctlOrderConfirmPickup()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// stop flicker
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.gbPickup = new System.Windows.Forms.GroupBox();
			this.lblPickupEmail = new System.Windows.Forms.Label();
			this.lblPickupPhone = new System.Windows.Forms.Label();
			this.lblPickupName = new System.Windows.Forms.Label();
			this.llLocationDirections = new System.Windows.Forms.LinkLabel();
			this.lblLocationPhone = new System.Windows.Forms.Label();
			this.lblLocationPhoneStatic = new System.Windows.Forms.Label();
			this.lblLocationState = new System.Windows.Forms.Label();
			this.lblLocationAddress1 = new System.Windows.Forms.Label();
			this.lblLocationName = new System.Windows.Forms.Label();
			this.lblPickupStatic = new System.Windows.Forms.Label();
			this.lblLocationStatic = new System.Windows.Forms.Label();
			this.lblRequestedBy = new System.Windows.Forms.Label();
			this.lblRequestedByStatic = new System.Windows.Forms.Label();
			this.gbPickup.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbPickup
			// 
			this.gbPickup.Controls.Add(this.lblPickupEmail);
			this.gbPickup.Controls.Add(this.lblPickupPhone);
			this.gbPickup.Controls.Add(this.lblPickupName);
			this.gbPickup.Controls.Add(this.llLocationDirections);
			this.gbPickup.Controls.Add(this.lblLocationPhone);
			this.gbPickup.Controls.Add(this.lblLocationPhoneStatic);
			this.gbPickup.Controls.Add(this.lblLocationState);
			this.gbPickup.Controls.Add(this.lblLocationAddress1);
			this.gbPickup.Controls.Add(this.lblLocationName);
			this.gbPickup.Controls.Add(this.lblPickupStatic);
			this.gbPickup.Controls.Add(this.lblLocationStatic);
			this.gbPickup.Controls.Add(this.lblRequestedBy);
			this.gbPickup.Controls.Add(this.lblRequestedByStatic);
            this.gbPickup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbPickup.ForeColor = System.Drawing.SystemColors.Highlight;
            this.gbPickup.Location = new System.Drawing.Point(0, 0);
			this.gbPickup.Name = "gbPickup";
			this.gbPickup.Size = new System.Drawing.Size(528, 160);
			this.gbPickup.TabIndex = 0;
			this.gbPickup.TabStop = false;
			this.gbPickup.Text = "Pickup at PriraVik Kinko\'s";
			// 
			// lblPickupEmail
			// 
            this.lblPickupEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPickupEmail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPickupEmail.Location = new System.Drawing.Point(296, 104);
			this.lblPickupEmail.Name = "lblPickupEmail";
			this.lblPickupEmail.Size = new System.Drawing.Size(224, 16);
			this.lblPickupEmail.TabIndex = 12;
			// 
			// lblPickupPhone
			// 
            this.lblPickupPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPickupPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPickupPhone.Location = new System.Drawing.Point(296, 88);
			this.lblPickupPhone.Name = "lblPickupPhone";
			this.lblPickupPhone.Size = new System.Drawing.Size(224, 16);
			this.lblPickupPhone.TabIndex = 11;
			// 
			// lblPickupName
			// 
            this.lblPickupName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPickupName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPickupName.Location = new System.Drawing.Point(296, 72);
			this.lblPickupName.Name = "lblPickupName";
			this.lblPickupName.Size = new System.Drawing.Size(224, 16);
			this.lblPickupName.TabIndex = 10;
			// 
			// llLocationDirections
			// 
            this.llLocationDirections.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.llLocationDirections.Location = new System.Drawing.Point(32, 136);
			this.llLocationDirections.Name = "llLocationDirections";
			this.llLocationDirections.Size = new System.Drawing.Size(100, 16);
			this.llLocationDirections.TabIndex = 9;
			this.llLocationDirections.TabStop = true;
			this.llLocationDirections.Text = "Directions";
			this.llLocationDirections.VisitedLinkColor = System.Drawing.Color.Blue;
            this.llLocationDirections.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLocationDirections_LinkClicked);
			// 
			// lblLocationPhone
			// 
            this.lblLocationPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationPhone.Location = new System.Drawing.Point(69, 120);
			this.lblLocationPhone.Name = "lblLocationPhone";
			this.lblLocationPhone.Size = new System.Drawing.Size(155, 16);
			this.lblLocationPhone.TabIndex = 8;
			// 
			// lblLocationPhoneStatic
			// 
            this.lblLocationPhoneStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationPhoneStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationPhoneStatic.Location = new System.Drawing.Point(32, 120);
			this.lblLocationPhoneStatic.Name = "lblLocationPhoneStatic";
			this.lblLocationPhoneStatic.Size = new System.Drawing.Size(40, 16);
			this.lblLocationPhoneStatic.TabIndex = 7;
			this.lblLocationPhoneStatic.Text = "Phone:";
			// 
			// lblLocationState
			// 
            this.lblLocationState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationState.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationState.Location = new System.Drawing.Point(32, 104);
			this.lblLocationState.Name = "lblLocationState";
			this.lblLocationState.Size = new System.Drawing.Size(192, 16);
			this.lblLocationState.TabIndex = 6;
			// 
			// lblLocationAddress1
			// 
            this.lblLocationAddress1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationAddress1.Location = new System.Drawing.Point(32, 88);
			this.lblLocationAddress1.Name = "lblLocationAddress1";
			this.lblLocationAddress1.Size = new System.Drawing.Size(192, 16);
			this.lblLocationAddress1.TabIndex = 5;
			// 
			// lblLocationName
			// 
            this.lblLocationName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationName.Location = new System.Drawing.Point(32, 72);
			this.lblLocationName.Name = "lblLocationName";
			this.lblLocationName.Size = new System.Drawing.Size(192, 16);
			this.lblLocationName.TabIndex = 4;
			// 
			// lblPickupStatic
			// 
            this.lblPickupStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPickupStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPickupStatic.Location = new System.Drawing.Point(280, 56);
			this.lblPickupStatic.Name = "lblPickupStatic";
			this.lblPickupStatic.Size = new System.Drawing.Size(100, 16);
			this.lblPickupStatic.TabIndex = 3;
			this.lblPickupStatic.Text = "Pickup by";
			// 
			// lblLocationStatic
			// 
            this.lblLocationStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLocationStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblLocationStatic.Location = new System.Drawing.Point(16, 56);
			this.lblLocationStatic.Name = "lblLocationStatic";
			this.lblLocationStatic.Size = new System.Drawing.Size(128, 16);
			this.lblLocationStatic.TabIndex = 2;
			this.lblLocationStatic.Text = "PriraVik Kinko\'s Location";
			// 
			// lblRequestedBy
			// 
            this.lblRequestedBy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRequestedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRequestedBy.Location = new System.Drawing.Point(88, 24);
			this.lblRequestedBy.Name = "lblRequestedBy";
			this.lblRequestedBy.Size = new System.Drawing.Size(320, 16);
			this.lblRequestedBy.TabIndex = 1;
			// 
			// lblRequestedByStatic
			// 
            this.lblRequestedByStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRequestedByStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblRequestedByStatic.Location = new System.Drawing.Point(16, 24);
			this.lblRequestedByStatic.Name = "lblRequestedByStatic";
			this.lblRequestedByStatic.Size = new System.Drawing.Size(80, 16);
			this.lblRequestedByStatic.TabIndex = 0;
			this.lblRequestedByStatic.Text = "Requested by";
			// 
			// ctlOrderConfirmPickup
			// 
			this.Controls.Add(this.gbPickup);
			this.Name = "ctlOrderConfirmPickup";
			this.Size = new System.Drawing.Size(528, 160);
			this.gbPickup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void llLocationDirections_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//user hit the Directions link
			frmOrderConfirmDirections dlgDirections = new frmOrderConfirmDirections();
			// With no billing contact or no address on it, the directions form is told to hide its
			// use-billing-address option.
			if (this.BillingInfo.ContactInfo == null ||
				this.BillingInfo.ContactInfo.Address == null)
			{
				dlgDirections.ShowUseBillingAddress(false);
			}

			// The location comes through Shipment, so this uses the same first shipment the labels
			// were filled from.
			dlgDirections.Show(this.ProductionLocation, this.BillingInfo);
		}

		#region Public properties
		public IOrder Order
		{
			get
			{
				return _order;
			}
			set
			{
				_order = value;
				// Assigning null keeps the labels' previous text; only the stored reference is
				// cleared.
				if (_order != null)
				{
					lblRequestedBy.Text = _order.ProduceByDate.ToString();
					// Only the first shipment is read. Its pickup method's production location
					// supplies the store labels below.
					IShipment objShipment = _order.Shipments[0] as IShipment;
					ITalvoliaProductionLocation objProdLoc = objShipment.PickupDeliveryMethod.ProductionLocation;
					lblLocationName.Text = objProdLoc.StoreName;
					lblLocationAddress1.Text = objProdLoc.LocationContactInfo.Address.Address1;
					lblLocationState.Text = objProdLoc.LocationContactInfo.Address.CityStateZip;
					lblLocationPhone.Text = objProdLoc.LocationContactInfo.Address.Phone;
					lblPickupName.Text = _order.Sender.FullName;
					// The sender's phone goes through GUIFormat.FormatPhone, while the location
					// phone above is shown as stored.
					lblPickupPhone.Text = GUIFormat.FormatPhone(_order.Sender.Address.Phone);
					lblPickupEmail.Text = _order.Sender.Address.Email;
				}
			}
		}

		public IShipment Shipment
		{
			get
			{
				// The 'as' cast gives null if the first element is not an IShipment.
				return _order.Shipments[0] as IShipment;
			}
		}

		public ITalvoliaProductionLocation ProductionLocation
		{
			get
			{
				return this.Shipment.PickupDeliveryMethod.ProductionLocation;
			}
		}

		public IBillingInfo BillingInfo
		{
			get
			{
				return this.Order.BillingInfo;
			}
		}

		#endregion

	}
}
