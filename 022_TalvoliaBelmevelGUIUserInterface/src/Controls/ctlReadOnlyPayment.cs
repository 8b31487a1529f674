/*
 * Shows an order's payment details in a read-only group box, with card and reference lines in the
 * left label and the billing address in the right one. Setting Order stores the order and then
 * compares its card with the card type looked up by ID 0 to pick one of two display methods. The
 * first method fills the payment label and blanks the address label. The second fills both labels.
 * Each new Order assignment rewrites both labels completely.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text;

	using Talvolia.Belmevel.Exceptions;

	using Talvolia.Belmevel.BO.Interfaces;
	using Talvolia.Belmevel.BO.Classes;

	/// <summary>
	/// Displays payment type and billing address if payment was charged to the customer
	/// </summary>
	public class ctlReadOnlyPayment : System.Windows.Forms.UserControl
	{
		private IOrder _order;

		private System.Windows.Forms.GroupBox _paymentGroup;
		private System.Windows.Forms.Label _paymentLabel;
		private System.Windows.Forms.Label _billingLabel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctlReadOnlyPayment()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Together these styles make the control paint into an off-screen buffer, and only
			// during WM_PAINT, which reduces flicker.
			SetStyle(ControlStyles.DoubleBuffer |
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint, true);  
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
			this._paymentGroup = new System.Windows.Forms.GroupBox();
			this._billingLabel = new System.Windows.Forms.Label();
			this._paymentLabel = new System.Windows.Forms.Label();
			this._paymentGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// _paymentGroup
			// 
			this._paymentGroup.Controls.Add(this._billingLabel);
			this._paymentGroup.Controls.Add(this._paymentLabel);
			this._paymentGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this._paymentGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._paymentGroup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._paymentGroup.ForeColor = System.Drawing.SystemColors.Highlight;
			this._paymentGroup.Location = new System.Drawing.Point(0, 0);
			this._paymentGroup.Name = "_paymentGroup";
			this._paymentGroup.Size = new System.Drawing.Size(346, 128);
			this._paymentGroup.TabIndex = 0;
			this._paymentGroup.TabStop = false;
			this._paymentGroup.Text = "Payment";
			// 
			// _billingLabel
			// 
			this._billingLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._billingLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._billingLabel.Location = new System.Drawing.Point(174, 18);
			this._billingLabel.Name = "_billingLabel";
			this._billingLabel.Size = new System.Drawing.Size(160, 98);
			this._billingLabel.TabIndex = 1;
			this._billingLabel.Text = "_billingLabel";
			// 
			// _paymentLabel
			// 
			this._paymentLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._paymentLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this._paymentLabel.Location = new System.Drawing.Point(8, 18);
			this._paymentLabel.Name = "_paymentLabel";
			this._paymentLabel.Size = new System.Drawing.Size(160, 98);
			this._paymentLabel.TabIndex = 0;
			this._paymentLabel.Text = "_paymentLabel";
			// 
			// ctlReadOnlyPayment
			// 
			this.Controls.Add(this._paymentGroup);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ctlReadOnlyPayment";
			this.Size = new System.Drawing.Size(346, 128);
			this._paymentGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Interface to control. Sets which order to display data for.
		/// </summary>
		public IOrder Order
		{
			set
			{
				// The order is stored before the branch because both display methods read _order
				// instead of taking a parameter. A null value throws on the next line.
				_order = value;

				//determine if CAS was used. CAS is type 0
				if ( _order.BillingInfo.CreditCard.Equals(CreditCards.SharedInstance.GetByCardTypeID(0)) )
				{
					DisplayCasPayment();
				}
				else
				{
					DisplayNonCasPayment();
				}
			}//set
		}//Order

		/// <summary>
		/// Builds the card name, the billing contact name, the masked number and the expiration as
		/// separate lines. A blank line and an optional reference line follow. The address label
		/// gets the street, an optional second street, and "City, State Zip".
		/// </summary>
		private void DisplayNonCasPayment()
		{
			//payment info
			StringBuilder sb = new StringBuilder();
			sb.Append(_order.BillingInfo.CreditCard.Name);
			sb.Append("\n");
			sb.Append(_order.BillingInfo.ContactInfo.FullName);
			sb.Append("\n");
			sb.Append(_order.BillingInfo.MaskedCCNumber);
			sb.Append("\n");
			sb.Append(_order.BillingInfo.CCExpiration.Month);
			sb.Append("/");
			sb.Append(_order.BillingInfo.CCExpiration.Year);
			sb.Append("\n");
			// The two newlines leave a blank line after the expiration even when the reference is
			// empty and nothing follows it.
			sb.Append("\n");
			if (_order.BillingInfo.ReferenceNumber != null &&
				_order.BillingInfo.ReferenceNumber.Length > 0)
			{
				sb.Append("Reference: ");
				sb.Append(_order.BillingInfo.ReferenceNumber);
			}
			_paymentLabel.Text = sb.ToString();

			//address info
			StringBuilder addrSb = new StringBuilder();
			addrSb.Append(_order.BillingInfo.ContactInfo.Address.Address1);
			addrSb.Append("\n");
			// A null or empty second address line is skipped, so no blank line appears between the
			// street and the city.
			if (_order.BillingInfo.ContactInfo.Address.Address2 != null &&
				_order.BillingInfo.ContactInfo.Address.Address2.Length > 0)
			{
				addrSb.Append(_order.BillingInfo.ContactInfo.Address.Address2);
				addrSb.Append("\n");
			}
			addrSb.Append(_order.BillingInfo.ContactInfo.Address.City);
			addrSb.Append(", ");
			addrSb.Append(_order.BillingInfo.ContactInfo.Address.State);
			addrSb.Append(" ");
			addrSb.Append(_order.BillingInfo.ContactInfo.Address.Zip);
			_billingLabel.Text = addrSb.ToString();
		}//DisplayNonCasPayment

		/// <summary>
		/// The name comes from NameOnCard, and no expiration or billing address is shown.
		/// </summary>
		private void DisplayCasPayment()
		{
			//payment info
			StringBuilder sb = new StringBuilder();
			sb.Append(_order.BillingInfo.CreditCard.Name);
			sb.Append("\n");
			sb.Append(_order.BillingInfo.NameOnCard);
			sb.Append("\n");
			sb.Append(_order.BillingInfo.MaskedCCNumber);
			sb.Append("\n");
			sb.Append("\n");
			if (_order.BillingInfo.ReferenceNumber != null &&
				_order.BillingInfo.ReferenceNumber.Length > 0)
			{
				sb.Append("Reference: ");
				sb.Append(_order.BillingInfo.ReferenceNumber);
			}
			_paymentLabel.Text = sb.ToString();

			//no billing addr for CAS
			_billingLabel.Text = "";
		}//DisplayCasPayment
	}//ctlReadOnlyPayment
}//namespace
