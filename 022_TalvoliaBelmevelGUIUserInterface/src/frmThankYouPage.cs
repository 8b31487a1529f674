/*
 * Shows the confirmation window after an order is placed: the order number, item grid, price
 * panel, payment details, and either a pickup or a shipping panel chosen from the order's first
 * shipment. The Save and Print buttons hand off to the shared Controller. The Close button sets
 * the dialog result to OK and raises the close event on the form's OrderFlowEvents. A close
 * started any other way is cancelled and rerouted through that same Close path, so listeners hear
 * about it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;
using Talvolia.Belmevel.GUI.UserInterface.Controls;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// Summary description for frmThankYouPage.
	/// </summary>
	public class frmThankYouPage : System.Windows.Forms.Form, IOrderFlowForm
	{
		private System.Windows.Forms.Label lblThankYouStatic;
		private System.Windows.Forms.Label lblOrderRecievedStatic;
		private System.Windows.Forms.Label lblOrderNumberStatic;
		private System.Windows.Forms.Label lblOrderNumber;
		private System.Windows.Forms.Label lblOrderConfirmationStatic;
		private System.Windows.Forms.GroupBox gbOrder;
		private ctlPricePanel	ctlPricePanel1;
		private System.Windows.Forms.GroupBox gbOrderConfirmPrice;
		private System.Windows.Forms.Label lblDiscountCardNumber;
		private ctlOrderConfirmPickup ctlOrderConfirmPickup1;
		private UserInterface.Controls.ctlOrderConfirmShipped ctlOrderConfirmShipped1;
		private System.Windows.Forms.Button btnSavePage;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPrintPage;
		private ctlOrderGridView ctlOrderGridView1;
		private UserInterface.Controls.ctlReadOnlyPayment ctlReadOnlyPayment;
		private System.Windows.Forms.ToolTip	ttThankyou;
		private System.ComponentModel.IContainer components;

		#region IOrderFlowForm implementation
		/// <summary>
		/// One event source per form, exposed through the OrderFlowEvents property for the
		/// IOrderFlowForm contract.
		/// </summary>
		private OrderFlowEvents _orderFlowEvents = new OrderFlowEvents();
		#endregion

		/// <summary>
		/// Without an order, the designer placeholder texts, including the sample order number,
		/// stay on screen.
		/// </summary>
		public frmThankYouPage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// We use this set style  much like the DoubleBuffered property offered by .Net
			// This was suggest by MSDN web site
			// HAVING A LOT OR REFRESH PROBLEM DURING THE PROCESS WITHOUT IT.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer|
				ControlStyles.UserPaint,true);
	

	
		}


		/// <summary>
		/// The order must hold at least one shipment, and only Shipments[0] decides which
		/// confirmation panel appears.
		/// </summary>
		public frmThankYouPage(IOrder order) 
		{
			InitializeComponent();

			// We use this set style  much like the DoubleBuffered property offered by .Net
			// This was suggest by MSDN web site
			// HAVING A LOT OR REFRESH PROBLEM DURING THE PROCESS WITHOUT IT.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer|
				ControlStyles.UserPaint,true);
	
	

			lblOrderNumber.Text = order.GTN;

			// The grid is switched to its order-confirmation view before it reloads.
			ctlOrderGridView1.SetViewType (CtlOrderGridViewType.OrderConfirm);		
			ctlOrderGridView1.ReloadOrder();

			IShipment shipment = order.Shipments[0] as IShipment;

			ctlPricePanel1.Order=order;


			// Every shipping type other than Pickup shows the shipped panel. Both panels sit at
			// the same location, so just one is made visible.
			if ( shipment.ShippingType == ShippingType.Pickup) 
			{
				ctlOrderConfirmShipped1.Visible=false;
				ctlOrderConfirmPickup1.Order = order;
				ctlOrderConfirmPickup1.Visible=true;
			}
			else
			{
				ctlOrderConfirmPickup1.Visible=false;
				ctlOrderConfirmShipped1.Order = order;
				ctlOrderConfirmShipped1.Visible=true;
			}

			SetupPaymentInformation(order);

		}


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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmThankYouPage));
			this.lblThankYouStatic = new System.Windows.Forms.Label();
			this.lblOrderRecievedStatic = new System.Windows.Forms.Label();
			this.lblOrderNumberStatic = new System.Windows.Forms.Label();
			this.lblOrderNumber = new System.Windows.Forms.Label();
			this.lblOrderConfirmationStatic = new System.Windows.Forms.Label();
			this.gbOrder = new System.Windows.Forms.GroupBox();
			this.ctlOrderGridView1 = new Talvolia.Belmevel.GUI.Controls.ctlOrderGridView();
			this.ctlPricePanel1 = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPricePanel();
			this.gbOrderConfirmPrice = new System.Windows.Forms.GroupBox();
			this.lblDiscountCardNumber = new Label();
			this.ctlOrderConfirmPickup1 = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlOrderConfirmPickup();
			this.ctlOrderConfirmShipped1 = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlOrderConfirmShipped();
			this.btnSavePage = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPrintPage = new System.Windows.Forms.Button();
			this.ctlReadOnlyPayment = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlReadOnlyPayment();
			this.ttThankyou = new System.Windows.Forms.ToolTip(this.components);
			this.gbOrder.SuspendLayout();
			this.gbOrderConfirmPrice.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblThankYouStatic
			// 
			this.lblThankYouStatic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblThankYouStatic.Location = new System.Drawing.Point(8, 8);
			this.lblThankYouStatic.Name = "lblThankYouStatic";
			this.lblThankYouStatic.Size = new System.Drawing.Size(80, 16);
			this.lblThankYouStatic.TabIndex = 0;
			this.lblThankYouStatic.Text = "Thank You.";
			// 
			// lblOrderRecievedStatic
			// 
			this.lblOrderRecievedStatic.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrderRecievedStatic.Location = new System.Drawing.Point(88, 8);
			this.lblOrderRecievedStatic.Name = "lblOrderRecievedStatic";
			this.lblOrderRecievedStatic.Size = new System.Drawing.Size(200, 16);
			this.lblOrderRecievedStatic.TabIndex = 1;
			this.lblOrderRecievedStatic.Text = "Your order has been recieved.";
			// 
			// lblOrderNumberStatic
			// 
			this.lblOrderNumberStatic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrderNumberStatic.Location = new System.Drawing.Point(8, 36);
			this.lblOrderNumberStatic.Name = "lblOrderNumberStatic";
			this.lblOrderNumberStatic.Size = new System.Drawing.Size(128, 23);
			this.lblOrderNumberStatic.TabIndex = 2;
			this.lblOrderNumberStatic.Text = "Order Number:";
			// 
			// lblOrderNumber
			// 
			this.lblOrderNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrderNumber.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblOrderNumber.Location = new System.Drawing.Point(128, 36);
			this.lblOrderNumber.Name = "lblOrderNumber";
			this.lblOrderNumber.Size = new System.Drawing.Size(320, 20);
			this.lblOrderNumber.TabIndex = 3;
			this.lblOrderNumber.Text = "0001-0002-3334-2149-150";
			this.lblOrderNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblOrderConfirmationStatic
			// 
			this.lblOrderConfirmationStatic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOrderConfirmationStatic.Location = new System.Drawing.Point(12, 56);
			this.lblOrderConfirmationStatic.Name = "lblOrderConfirmationStatic";
			this.lblOrderConfirmationStatic.Size = new System.Drawing.Size(336, 32);
			this.lblOrderConfirmationStatic.TabIndex = 4;
			this.lblOrderConfirmationStatic.Text = "We have received your order and sent a confirmation to the e-mail address you pro" +
				"vided.  Print this page as your receipt.";
			// 
			// gbOrder
			// 
			this.gbOrder.Controls.Add(this.ctlOrderGridView1);
			this.gbOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbOrder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbOrder.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbOrder.Location = new System.Drawing.Point(16, 96);
			this.gbOrder.Name = "gbOrder";
			this.gbOrder.Size = new System.Drawing.Size(528, 136);
			this.gbOrder.TabIndex = 5;
			this.gbOrder.TabStop = false;
			this.gbOrder.Text = "Order";
			// 
			// ctlOrderGridView1
			// 
			this.ctlOrderGridView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlOrderGridView1.Location = new System.Drawing.Point(8, 16);
			this.ctlOrderGridView1.Name = "ctlOrderGridView1";
			this.ctlOrderGridView1.Size = new System.Drawing.Size(512, 112);
			this.ctlOrderGridView1.TabIndex = 0;
			// 
			// ctlPricePanel1
			// 
			this.ctlPricePanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlPricePanel1.Location = new System.Drawing.Point(8, 16);
			this.ctlPricePanel1.Name = "ctlPricePanel1";
			this.ctlPricePanel1.Order = null;
			this.ctlPricePanel1.Size = new System.Drawing.Size(165, 186);
			this.ctlPricePanel1.TabIndex = 8;
			// 
			// gbOrderConfirmPrice
			// 
			this.gbOrderConfirmPrice.Controls.Add(this.ctlPricePanel1);
			this.gbOrderConfirmPrice.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbOrderConfirmPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbOrderConfirmPrice.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbOrderConfirmPrice.Location = new System.Drawing.Point(363, 408);
			this.gbOrderConfirmPrice.Name = "gbOrderConfirmPrice";
			this.gbOrderConfirmPrice.Size = new System.Drawing.Size(181, 208);
			this.gbOrderConfirmPrice.TabIndex = 9;
			this.gbOrderConfirmPrice.TabStop = false;
			this.gbOrderConfirmPrice.Text = "Price";
			// 
			// lblDiscountCardNumber
			// 
			this.lblDiscountCardNumber.Location = new System.Drawing.Point(0, 0);
			this.lblDiscountCardNumber.Name = "lblDiscountCardNumber";
			this.lblDiscountCardNumber.TabIndex = 0;
			// 
			// ctlOrderConfirmPickup1
			// 
			this.ctlOrderConfirmPickup1.Location = new System.Drawing.Point(16, 240);
			this.ctlOrderConfirmPickup1.Name = "ctlOrderConfirmPickup1";
			this.ctlOrderConfirmPickup1.Order = null;
			this.ctlOrderConfirmPickup1.Size = new System.Drawing.Size(528, 160);
			this.ctlOrderConfirmPickup1.TabIndex = 11;
			this.ctlOrderConfirmPickup1.Visible = false;
			// 
			// ctlOrderConfirmShipped1
			// 
			this.ctlOrderConfirmShipped1.Location = new System.Drawing.Point(16, 240);
			this.ctlOrderConfirmShipped1.Name = "ctlOrderConfirmShipped1";
			this.ctlOrderConfirmShipped1.Size = new System.Drawing.Size(528, 160);
			this.ctlOrderConfirmShipped1.TabIndex = 12;
			// 
			// btnSavePage
			// 
			this.btnSavePage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSavePage.Location = new System.Drawing.Point(241, 632);
			this.btnSavePage.Name = "btnSavePage";
			this.btnSavePage.Size = new System.Drawing.Size(104, 23);
			this.btnSavePage.TabIndex = 13;
			this.btnSavePage.Text = "Save This Page...";
			this.ttThankyou.SetToolTip(this.btnSavePage, "Save this Thank You page on your computer for reference.");
			this.btnSavePage.Click += new System.EventHandler(this.btnSavePage_Click);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(469, 632);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 14;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnPrintPage
			// 
			this.btnPrintPage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrintPage.Location = new System.Drawing.Point(355, 632);
			this.btnPrintPage.Name = "btnPrintPage";
			this.btnPrintPage.Size = new System.Drawing.Size(104, 23);
			this.btnPrintPage.TabIndex = 15;
			this.btnPrintPage.Text = "Print This Page...";
			this.ttThankyou.SetToolTip(this.btnPrintPage, "Print this page on a local printer for reference.");
			this.btnPrintPage.Click += new System.EventHandler(this.btnPrintPage_Click);
			// 
			// ctlReadOnlyPayment
			// 
			this.ctlReadOnlyPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlReadOnlyPayment.Location = new System.Drawing.Point(16, 408);
			this.ctlReadOnlyPayment.Name = "ctlReadOnlyPayment";
			this.ctlReadOnlyPayment.Size = new System.Drawing.Size(336, 208);
			this.ctlReadOnlyPayment.TabIndex = 0;
			// 
			// frmThankYouPage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 670);
			this.Controls.Add(this.ctlReadOnlyPayment);
			this.Controls.Add(this.btnPrintPage);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnSavePage);
			this.Controls.Add(this.ctlOrderConfirmShipped1);
			this.Controls.Add(this.ctlOrderConfirmPickup1);
			this.Controls.Add(this.gbOrderConfirmPrice);
			this.Controls.Add(this.gbOrder);
			this.Controls.Add(this.lblOrderConfirmationStatic);
			this.Controls.Add(this.lblOrderNumber);
			this.Controls.Add(this.lblOrderNumberStatic);
			this.Controls.Add(this.lblOrderRecievedStatic);
			this.Controls.Add(this.lblThankYouStatic);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmThankYouPage";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File, Print Moonlight (SM)";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmThankYouPage_Closing);
			this.gbOrder.ResumeLayout(false);
			this.gbOrderConfirmPrice.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region IOrderFlowForm Properties

		public OrderFlowEvents OrderFlowEvents
		{
			get
			{
				return _orderFlowEvents;
			}
		}

		#endregion

		private void btnSavePage_Click(object sender, System.EventArgs e)
		{
			Controller.Instance.SaveOrderPage();
		}

		private void btnPrintPage_Click(object sender, System.EventArgs e)
		{
			Controller.Instance.PrintOrderPage();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set first so that, if the close event leads to closing the form, the
			// Closing handler lets it through instead of rerouting it again.
			this.DialogResult = DialogResult.OK;
			_orderFlowEvents.FireCloseEvent( this );
		}

		private void frmThankYouPage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close not started by the Close button, such as the title-bar X, is cancelled, and
			// btnClose_Click is posted with BeginInvoke so it runs after this handler returns.
			// That path sets OK, so the next close passes.
			if ( this.DialogResult != DialogResult.OK ) 
			{
				this.BeginInvoke(new EventHandler(btnClose_Click));
				e.Cancel=true;
			}
		}

		private void SetupPaymentInformation(IOrder order)
		{
			this.ctlReadOnlyPayment.Order = order;
		}
	}
}
