/*
 * A WinForms user control that shows the shipping summary of an order inside a single group box:
 * the carrier service and account number, the sender's name, phone and email, and the recipient of
 * the first shipment. Callers only assign the Order property. The control keeps no reference to
 * the order, so each assignment overwrites all eleven value labels, while the static caption
 * labels keep their designer text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	/// <summary>
	/// Summary description for ctlOrderConfirmShipped.
	/// </summary>
	public class ctlOrderConfirmShipped : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblPriraVikServiceStatic;
		private System.Windows.Forms.Label lblPriraVikService;
		private System.Windows.Forms.Label lblPriraVikAccountNumberStatic;
		private System.Windows.Forms.Label lblPriraVikAccountNumber;
		private System.Windows.Forms.Label lblShipToStatic;
		private System.Windows.Forms.Label lblShipToName;
		private System.Windows.Forms.Label lblShipToCompany;
		private System.Windows.Forms.Label lblShipToAddress1;
		private System.Windows.Forms.Label lblShipToAddress2;
		private System.Windows.Forms.Label lblShipToState;
		private System.Windows.Forms.Label lblShipToPhone;
		private System.Windows.Forms.Label lblSentByStatic;
		private System.Windows.Forms.Label lblSentByName;
		private System.Windows.Forms.Label lblSentByPhone;
		private System.Windows.Forms.Label lblSentByEmail;
		private System.Windows.Forms.GroupBox gbShipping;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Double buffering is turned on after InitializeComponent so that repainting the labels
		/// does not flicker.
		/// </summary>
		public ctlOrderConfirmShipped()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Removes the flickering of the tooltip
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the call comes from the finalizer, so only the base class
			// cleans up.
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
		private void InitializeComponent() {
			this.lblPriraVikServiceStatic = new System.Windows.Forms.Label();
			this.lblPriraVikService = new System.Windows.Forms.Label();
			this.lblPriraVikAccountNumberStatic = new System.Windows.Forms.Label();
			this.lblPriraVikAccountNumber = new System.Windows.Forms.Label();
			this.lblShipToStatic = new System.Windows.Forms.Label();
			this.lblShipToName = new System.Windows.Forms.Label();
			this.lblShipToCompany = new System.Windows.Forms.Label();
			this.lblShipToAddress1 = new System.Windows.Forms.Label();
			this.lblShipToAddress2 = new System.Windows.Forms.Label();
			this.lblShipToState = new System.Windows.Forms.Label();
			this.lblShipToPhone = new System.Windows.Forms.Label();
			this.lblSentByStatic = new System.Windows.Forms.Label();
			this.lblSentByName = new System.Windows.Forms.Label();
			this.lblSentByPhone = new System.Windows.Forms.Label();
			this.lblSentByEmail = new System.Windows.Forms.Label();
			this.gbShipping = new System.Windows.Forms.GroupBox();
			this.gbShipping.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPriraVikServiceStatic
			// 
			this.lblPriraVikServiceStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPriraVikServiceStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPriraVikServiceStatic.Location = new System.Drawing.Point(16, 24);
			this.lblPriraVikServiceStatic.Name = "lblPriraVikServiceStatic";
			this.lblPriraVikServiceStatic.Size = new System.Drawing.Size(88, 16);
			this.lblPriraVikServiceStatic.TabIndex = 0;
			this.lblPriraVikServiceStatic.Text = "PriraVik Service:";
			// 
			// lblPriraVikService
			// 
			this.lblPriraVikService.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPriraVikService.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPriraVikService.Location = new System.Drawing.Point(96, 24);
			this.lblPriraVikService.Name = "lblPriraVikService";
			this.lblPriraVikService.Size = new System.Drawing.Size(168, 16);
			this.lblPriraVikService.TabIndex = 1;
			// 
			// lblPriraVikAccountNumberStatic
			// 
			this.lblPriraVikAccountNumberStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPriraVikAccountNumberStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPriraVikAccountNumberStatic.Location = new System.Drawing.Point(16, 48);
			this.lblPriraVikAccountNumberStatic.Name = "lblPriraVikAccountNumberStatic";
			this.lblPriraVikAccountNumberStatic.Size = new System.Drawing.Size(96, 16);
			this.lblPriraVikAccountNumberStatic.TabIndex = 2;
			this.lblPriraVikAccountNumberStatic.Text = "PriraVik Account #:";
			// 
			// lblPriraVikAccountNumber
			// 
			this.lblPriraVikAccountNumber.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPriraVikAccountNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblPriraVikAccountNumber.Location = new System.Drawing.Point(104, 48);
			this.lblPriraVikAccountNumber.Name = "lblPriraVikAccountNumber";
			this.lblPriraVikAccountNumber.Size = new System.Drawing.Size(160, 16);
			this.lblPriraVikAccountNumber.TabIndex = 3;
			// 
			// lblShipToStatic
			// 
			this.lblShipToStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToStatic.Location = new System.Drawing.Point(280, 24);
			this.lblShipToStatic.Name = "lblShipToStatic";
			this.lblShipToStatic.Size = new System.Drawing.Size(100, 16);
			this.lblShipToStatic.TabIndex = 4;
			this.lblShipToStatic.Text = "Ship to";
			// 
			// lblShipToName
			// 
			this.lblShipToName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToName.Location = new System.Drawing.Point(296, 40);
			this.lblShipToName.Name = "lblShipToName";
			this.lblShipToName.Size = new System.Drawing.Size(208, 16);
			this.lblShipToName.TabIndex = 5;
			// 
			// lblShipToCompany
			// 
			this.lblShipToCompany.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToCompany.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToCompany.Location = new System.Drawing.Point(296, 56);
			this.lblShipToCompany.Name = "lblShipToCompany";
			this.lblShipToCompany.Size = new System.Drawing.Size(224, 16);
			this.lblShipToCompany.TabIndex = 6;
			// 
			// lblShipToAddress1
			// 
			this.lblShipToAddress1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToAddress1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToAddress1.Location = new System.Drawing.Point(296, 72);
			this.lblShipToAddress1.Name = "lblShipToAddress1";
			this.lblShipToAddress1.Size = new System.Drawing.Size(224, 16);
			this.lblShipToAddress1.TabIndex = 7;
			// 
			// lblShipToAddress2
			// 
			this.lblShipToAddress2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToAddress2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToAddress2.Location = new System.Drawing.Point(296, 88);
			this.lblShipToAddress2.Name = "lblShipToAddress2";
			this.lblShipToAddress2.Size = new System.Drawing.Size(224, 16);
			this.lblShipToAddress2.TabIndex = 8;
			// 
			// lblShipToState
			// 
			this.lblShipToState.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToState.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToState.Location = new System.Drawing.Point(296, 104);
			this.lblShipToState.Name = "lblShipToState";
			this.lblShipToState.Size = new System.Drawing.Size(224, 16);
			this.lblShipToState.TabIndex = 9;
			// 
			// lblShipToPhone
			// 
			this.lblShipToPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblShipToPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblShipToPhone.Location = new System.Drawing.Point(296, 120);
			this.lblShipToPhone.Name = "lblShipToPhone";
			this.lblShipToPhone.Size = new System.Drawing.Size(224, 16);
			this.lblShipToPhone.TabIndex = 10;
			// 
			// lblSentByStatic
			// 
			this.lblSentByStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSentByStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSentByStatic.Location = new System.Drawing.Point(16, 72);
			this.lblSentByStatic.Name = "lblSentByStatic";
			this.lblSentByStatic.Size = new System.Drawing.Size(160, 16);
			this.lblSentByStatic.TabIndex = 11;
			this.lblSentByStatic.Text = "Sent by";
			// 
			// lblSentByName
			// 
			this.lblSentByName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSentByName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSentByName.Location = new System.Drawing.Point(24, 88);
			this.lblSentByName.Name = "lblSentByName";
			this.lblSentByName.Size = new System.Drawing.Size(232, 16);
			this.lblSentByName.TabIndex = 12;
			// 
			// lblSentByPhone
			// 
			this.lblSentByPhone.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSentByPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSentByPhone.Location = new System.Drawing.Point(24, 104);
			this.lblSentByPhone.Name = "lblSentByPhone";
			this.lblSentByPhone.Size = new System.Drawing.Size(232, 16);
			this.lblSentByPhone.TabIndex = 13;
			// 
			// lblSentByEmail
			// 
			this.lblSentByEmail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSentByEmail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSentByEmail.Location = new System.Drawing.Point(24, 120);
			this.lblSentByEmail.Name = "lblSentByEmail";
			this.lblSentByEmail.Size = new System.Drawing.Size(232, 16);
			this.lblSentByEmail.TabIndex = 14;
			// 
			// gbShipping
			// 
			this.gbShipping.Controls.Add(this.lblPriraVikService);
			this.gbShipping.Controls.Add(this.lblPriraVikServiceStatic);
			this.gbShipping.Controls.Add(this.lblShipToAddress1);
			this.gbShipping.Controls.Add(this.lblSentByEmail);
			this.gbShipping.Controls.Add(this.lblSentByStatic);
			this.gbShipping.Controls.Add(this.lblShipToStatic);
			this.gbShipping.Controls.Add(this.lblPriraVikAccountNumber);
			this.gbShipping.Controls.Add(this.lblShipToCompany);
			this.gbShipping.Controls.Add(this.lblShipToName);
			this.gbShipping.Controls.Add(this.lblShipToPhone);
			this.gbShipping.Controls.Add(this.lblShipToState);
			this.gbShipping.Controls.Add(this.lblShipToAddress2);
			this.gbShipping.Controls.Add(this.lblSentByPhone);
			this.gbShipping.Controls.Add(this.lblSentByName);
			this.gbShipping.Controls.Add(this.lblPriraVikAccountNumberStatic);
			this.gbShipping.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbShipping.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbShipping.Location = new System.Drawing.Point(0, 0);
			this.gbShipping.Name = "gbShipping";
			this.gbShipping.Size = new System.Drawing.Size(528, 160);
			this.gbShipping.TabIndex = 15;
			this.gbShipping.TabStop = false;
			this.gbShipping.Text = "Ship via PriraVik";
			// 
			// ctlOrderConfirmShipped
			// 
			this.Controls.Add(this.gbShipping);
			this.Name = "ctlOrderConfirmShipped";
			this.Size = new System.Drawing.Size(528, 160);
			this.gbShipping.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Write-only property, with no getter. The value and its first shipment are dereferenced
		/// without checks.
		/// </summary>
		public IOrder Order 
		{
			set
			{
				// Only the first shipment is displayed, and any later shipments are ignored.
				IShipment shipment = (value.Shipments)[0] as IShipment;
				// The service name comes from PriraVikDeliveryMethod, but the account number below
				// comes from CurrentDeliveryMethod, so the two labels can describe different
				// delivery methods.
				lblPriraVikService.Text = shipment.PriraVikDeliveryMethod.Priority.Name;
				
				// *** Account Number
				string s = shipment.CurrentDeliveryMethod.AccountNumber;
				lblPriraVikAccountNumber.Text = s;

				lblSentByName.Text = value.Sender.FullName;
				// Both phone numbers pass through GUIFormat.FormatPhone, while the email is shown
				// exactly as stored.
				lblSentByPhone.Text = GUIFormat.FormatPhone(value.Sender.Address.Phone);
				lblSentByEmail.Text = value.Sender.Address.Email;

				lblShipToName.Text = shipment.Recipient.FullName;
				lblShipToAddress1.Text = shipment.Recipient.Address.Address1;
				lblShipToAddress2.Text = shipment.Recipient.Address.Address2;
				// City, state and zip arrive as one combined string and fill a single label.
				lblShipToState.Text = shipment.Recipient.Address.CityStateZip;
				lblShipToPhone.Text = GUIFormat.FormatPhone(shipment.Recipient.Address.Phone);
				lblShipToCompany.Text = shipment.Recipient.Company;

			}
		}
	}
}
