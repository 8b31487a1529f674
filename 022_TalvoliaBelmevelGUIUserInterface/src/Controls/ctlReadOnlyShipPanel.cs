/*
 * Shows the ship-via details of an order's first shipment: the delivery service, an optional
 * shipping account number, the sender and the recipient address. The constructor captures the
 * designer text of the delivery-type and account-number labels as format templates. The Order
 * setter formats into those templates. It also builds the multi-line sender and recipient labels
 * with one StringBuilder, which it clears and reuses.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;

	using Talvolia.Belmevel.BO.Interfaces;

	public class ctlReadOnlyShipPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox _grpShip;
		private System.Windows.Forms.Label _lblDeliveryType;
		private System.Windows.Forms.Label _lblAccountNo;
		private System.Windows.Forms.Label _lblSentByStatic;
		private System.Windows.Forms.Label _lblSentBy;
		private System.Windows.Forms.Label _lblShipTo;
		private System.Windows.Forms.Label _lblShipToStatic;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private string _deliveryTypeTemplate;
		private string _accountNoTemplate;

		public ctlReadOnlyShipPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			SetStyle(ControlStyles.DoubleBuffer |
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.UserPaint, true);

			#region Init templates
			// These are read before any Order assignment replaces the labels' text, so later
			// formatting always starts from these saved "{0}" strings.
			_deliveryTypeTemplate = _lblDeliveryType.Text;
			_accountNoTemplate = _lblAccountNo.Text;		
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
			this._grpShip = new System.Windows.Forms.GroupBox();
			this._lblShipTo = new System.Windows.Forms.Label();
			this._lblShipToStatic = new System.Windows.Forms.Label();
			this._lblSentBy = new System.Windows.Forms.Label();
			this._lblSentByStatic = new System.Windows.Forms.Label();
			this._lblAccountNo = new System.Windows.Forms.Label();
			this._lblDeliveryType = new System.Windows.Forms.Label();
			this._grpShip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _grpShip
			// 
			this._grpShip.Controls.Add(this._lblShipTo);
			this._grpShip.Controls.Add(this._lblShipToStatic);
			this._grpShip.Controls.Add(this._lblSentBy);
			this._grpShip.Controls.Add(this._lblSentByStatic);
			this._grpShip.Controls.Add(this._lblAccountNo);
			this._grpShip.Controls.Add(this._lblDeliveryType);
			this._grpShip.Dock = System.Windows.Forms.DockStyle.Fill;
			this._grpShip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this._grpShip.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._grpShip.ForeColor = System.Drawing.SystemColors.Highlight;
			this._grpShip.Location = new System.Drawing.Point(0, 0);
			this._grpShip.Name = "_grpShip";
			this._grpShip.Size = new System.Drawing.Size(534, 135);
			this._grpShip.TabIndex = 0;
			this._grpShip.TabStop = false;
			this._grpShip.Text = "Ship via PriraVik";
			// 
			// _lblShipTo
			// 
			this._lblShipTo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblShipTo.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblShipTo.Location = new System.Drawing.Point(296, 34);
			this._lblShipTo.Name = "_lblShipTo";
			this._lblShipTo.Size = new System.Drawing.Size(220, 98);
			this._lblShipTo.TabIndex = 12;
			this._lblShipTo.Text = "{0}";
			// 
			// _lblShipToStatic
			// 
			this._lblShipToStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblShipToStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblShipToStatic.Location = new System.Drawing.Point(286, 18);
			this._lblShipToStatic.Name = "_lblShipToStatic";
			this._lblShipToStatic.Size = new System.Drawing.Size(200, 14);
			this._lblShipToStatic.TabIndex = 11;
			this._lblShipToStatic.Text = "Ship To";
			// 
			// _lblSentBy
			// 
			this._lblSentBy.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblSentBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblSentBy.Location = new System.Drawing.Point(18, 74);
			this._lblSentBy.Name = "_lblSentBy";
			this._lblSentBy.Size = new System.Drawing.Size(220, 42);
			this._lblSentBy.TabIndex = 9;
			this._lblSentBy.Text = "{0}";
			// 
			// _lblSentByStatic
			// 
			this._lblSentByStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblSentByStatic.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblSentByStatic.Location = new System.Drawing.Point(8, 58);
			this._lblSentByStatic.Name = "_lblSentByStatic";
			this._lblSentByStatic.Size = new System.Drawing.Size(200, 14);
			this._lblSentByStatic.TabIndex = 2;
			this._lblSentByStatic.Text = "Sent By";
			// 
			// _lblAccountNo
			// 
			this._lblAccountNo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblAccountNo.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblAccountNo.Location = new System.Drawing.Point(8, 34);
			this._lblAccountNo.Name = "_lblAccountNo";
			this._lblAccountNo.Size = new System.Drawing.Size(200, 14);
			this._lblAccountNo.TabIndex = 1;
			this._lblAccountNo.Text = "PriraVik Shipping Account #{0}";
			// 
			// _lblDeliveryType
			// 
			this._lblDeliveryType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._lblDeliveryType.ForeColor = System.Drawing.SystemColors.ControlText;
			this._lblDeliveryType.Location = new System.Drawing.Point(8, 18);
			this._lblDeliveryType.Name = "_lblDeliveryType";
			this._lblDeliveryType.Size = new System.Drawing.Size(200, 14);
			this._lblDeliveryType.TabIndex = 0;
			this._lblDeliveryType.Text = "Ship using PriraVik {0}";
			// 
			// ctlReadOnlyShipPanel
			// 
			this.Controls.Add(this._grpShip);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ctlReadOnlyShipPanel";
			this.Size = new System.Drawing.Size(534, 135);
			this._grpShip.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order.
		/// </summary>
		public IOrder Order
		{
			set
			{
				//ship info (shipment 0)
				IShipment shipment = value.Shipments[0] as IShipment;
				// The service name comes from PriraVikDeliveryMethod, while the account number below
				// comes from CurrentDeliveryMethod.
				_lblDeliveryType.Text = string.Format(_deliveryTypeTemplate, shipment.PriraVikDeliveryMethod.Priority.Name);
				// A null or empty account number hides the account label instead of showing the
				// template with an empty slot.
				bool showAcct = 
					shipment.CurrentDeliveryMethod.AccountNumber != null &&
					shipment.CurrentDeliveryMethod.AccountNumber.Length > 0;


				//account number
				_lblAccountNo.Visible = showAcct;
				// When the label is hidden, it keeps its earlier text, which is not seen.
				if (showAcct)
				{
					_lblAccountNo.Text = string.Format(_accountNoTemplate, shipment.CurrentDeliveryMethod.AccountNumber);
				}

				//sender
				StringBuilder sb = new StringBuilder();
				// Unlike the recipient block, the sender's three lines have no trailing newline.
				sb.Append(value.Sender.FullName);
				sb.Append("\n");
				sb.Append( GUIFormat.FormatPhone(value.Sender.Address.Phone) );
				sb.Append("\n");
				sb.Append(value.Sender.Address.Email);
				_lblSentBy.Text = sb.ToString();

				//recipient
				sb.Remove(0, sb.Length);
				sb.Append(shipment.Recipient.FullName);
				sb.Append("\n");
				// Company and the second address line are each added only when non-empty. The
				// recipient block therefore runs from four to six lines: name, optional company,
				// street, optional second street, city/state/zip, and phone.
				if (shipment.Recipient.Company != null &&
					shipment.Recipient.Company.Length > 0)
				{
					sb.Append(shipment.Recipient.Company);
					sb.Append("\n");
				}
				sb.Append(shipment.Recipient.Address.Address1);
				sb.Append("\n");
				if (shipment.Recipient.Address.Address2 != null &&
					shipment.Recipient.Address.Address2.Length > 0)
				{
					sb.Append(shipment.Recipient.Address.Address2);
					sb.Append("\n");
				}
				sb.Append(shipment.Recipient.Address.CityStateZip);
				sb.Append("\n");
				sb.Append(GUIFormat.FormatPhone(shipment.Recipient.Address.Phone));
				_lblShipTo.Text = sb.ToString();
			}//set
		}//Order
	}//ctlReadOnlyShipPanel
}
