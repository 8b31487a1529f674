/*
 * Provides the final review-and-submit step of an order flow: it shows the current order, a
 * read-only shipping or pickup panel, payment entry and price, and submits the order held by
 * OrderManager.Instance. Submitting validates billing and the order, then either places the order
 * directly or first reprices it asynchronously through a Pricer. When repricing first, the price
 * callback returns to the UI thread and calls placement. Placement runs through a Placer whose
 * progress events are marshalled back to the form; reaching 100% caches or clears billing info and
 * fires the flow's next event. The repriceRequired and placeOrderAfterPrice flags carry state
 * between the button handlers and those asynchronous callbacks, and any close not marked OK is
 * routed through the cancel path.
 */
namespace Talvolia.Belmevel.GUI.UserInterface
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.UserInterface.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;


	public class frmOrderCompletion : System.Windows.Forms.Form, IOrderFlowForm
	{
		private const string HelpURL = "/Ch10 Order Review and Payment.html";

		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSubmitOrder;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.GroupBox gbOrder;
		private System.Windows.Forms.GroupBox gbPaymentInfo;
		private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPayment ctlPayment;
		private System.Windows.Forms.GroupBox gbPriceInfo;
		private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPricePanel ctlPricePanel;
		private System.Windows.Forms.LinkLabel lblSecurityStatic;
		private System.Windows.Forms.PictureBox pbSecurityIcon;
		private Talvolia.Belmevel.GUI.Controls.ctlOrderGridView ctlOrderGridView;
		private System.Windows.Forms.ToolTip ttRefreshPrice;
		private dlgStatus priceStatusDialog = new dlgStatus();
		/// <summary>
		/// Shows upload progress while an order is being placed; it is recreated in PlaceOrder once
		/// disposed.
		/// </summary>
		private dlgStatus placeStatusDialog = new dlgStatus();

		/// <summary>
		/// Shows pricing progress; OnPriceOrderComplete reads its Canceled flag before closing it.
		/// </summary>
		private dlgStatus _statusDialog = new dlgStatus();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private OrderFlowEvents _orderFlowEvents = new OrderFlowEvents();
		private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlReadOnlyPickupPanel ctlPickupPanel;
		private Talvolia.Belmevel.GUI.UserInterface.Controls.ctlReadOnlyShipPanel ctlShipPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.HelpProvider helpProvider;
		private Pricer _pricer = new Pricer();
		/// <summary>
		/// Set when the selected payment method switches to or from the card with type ID 0;
		/// cleared only after a pricing run finishes without an exception.
		/// </summary>
		private bool repriceRequired = false;
		/// <summary>
		/// True only while a submit-triggered pricing run is pending, so PriceComplete knows to go
		/// on and place the order.
		/// </summary>
		private bool placeOrderAfterPrice = false;
		/// <summary>
		/// The payment method last seen, compared against each new selection to detect a switch to
		/// or from the type-0 card.
		/// </summary>
		private ICreditCard currentPaymentMethod = null;
		private System.Windows.Forms.GroupBox grpTerms;
		private System.Windows.Forms.CheckBox cbOrderConfirmation;
		private System.Windows.Forms.RichTextBox rtfTitle;
		private System.Windows.Forms.LinkLabel linkLabel1;

		
		
		#region Event Handlers

		
		/// <summary>
		/// Raised just before placement starts, so listeners can know an order is being placed.
		/// </summary>
		public event EventHandler PlacingOrder;

		public event EventHandler PreviousPageClicked;
		#endregion


		public frmOrderCompletion()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Double buffering with all painting in WM_PAINT reduces flicker when the many child
			// panels redraw.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
			rtfTitle.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\*\generator Msftedit 5.41.15.1507;}\viewkind4\uc1\pard\b\f0\fs20 Review\b0  and \b Submit\b0  Order\par}";
			rtfTitle.ReadOnly = true;

			// CodeBase is a URI, so LocalPath converts it to a file path before the help file next
			// to the assembly is located.
			FileInfo fileInfo = new FileInfo(new Uri(this.GetType().Assembly.CodeBase).LocalPath); // to remove %20 for spaces in path.
			helpProvider.HelpNamespace = fileInfo.Directory.FullName + "\\FPK_Guide.chm";
			// Runs after InitializeComponent so every child control already exists and receives
			// the same help topic.
			RecursiveSetHelp(this, HelpURL);

			IShipment sh = OrderManager.Instance.Shipment;

			// Pickup orders have no shipping address, so the ship panel is hidden and "same as
			// shipping" is turned off; only shipped orders subscribe to that checkbox.
			if (sh.ShippingType == ShippingType.Pickup)  
			{
				ctlShipPanel.Visible = false;
				ctlPickupPanel.Order = OrderManager.Instance.Order;
				ctlPayment.AllowSameAsShipping = false;
			}
			else
			{
				ctlPickupPanel.Visible = false;
				ctlPayment.AllowSameAsShipping = true;
				ctlShipPanel.Order = OrderManager.Instance.Order;

				ctlPayment.SameAsShippingChecked += new ctlPayment.SameAsShippingEventHandler(ctlPayment_SameAsShippingChecked);
			}


			ctlOrderGridView.SetViewType(1);
			ctlOrderGridView.ReloadOrder();
			
			ctlOrderGridView.PreviewShipmentHandler +=new EventHandler(ShowPreview);
			ctlOrderGridView.EditShipmentHandler += new EventHandler(EditShipment);

			ctlPayment.PaymentChanged += new ctlPayment.PaymentChangedEventHandler(PaymentChanged);
			ctlPayment.Order = Talvolia.Belmevel.BO.Classes.OrderManager.Instance.Order;
			ctlPricePanel.Order = Talvolia.Belmevel.BO.Classes.OrderManager.Instance.Order;
			ctlPayment.UpdateButton.Click += new EventHandler(btnUpdatePrice_Click);
			ctlPayment.PaymentMethod.SelectedIndexChanged += new EventHandler(paymentMethod_SelectedIndexChanged);
			// Both the starting value here and the check below use the billing card already on the
			// order, so an order that already uses the type-0 card starts out needing a reprice.
			currentPaymentMethod = Talvolia.Belmevel.BO.Classes.OrderManager.Instance.Order.BillingInfo.CreditCard;

			ICreditCard nonCreditCard = CreditCards.SharedInstance.GetByCardTypeID(0);
			if(nonCreditCard.Equals(currentPaymentMethod))
			{
				repriceRequired = true;
			}

			_pricer.PriceComplete += new PricerAsyncCompleteEventHandler(OnPriceOrderComplete);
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmOrderCompletion));
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSubmitOrder = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.gbOrder = new System.Windows.Forms.GroupBox();
			this.ctlOrderGridView = new Talvolia.Belmevel.GUI.Controls.ctlOrderGridView();
			this.gbPaymentInfo = new System.Windows.Forms.GroupBox();
			this.lblSecurityStatic = new System.Windows.Forms.LinkLabel();
			this.ctlPayment = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPayment();
			this.pbSecurityIcon = new System.Windows.Forms.PictureBox();
			this.gbPriceInfo = new System.Windows.Forms.GroupBox();
			this.ctlPricePanel = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPricePanel();
			this.ttRefreshPrice = new System.Windows.Forms.ToolTip(this.components);
			this.ctlPickupPanel = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlReadOnlyPickupPanel();
			this.ctlShipPanel = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlReadOnlyShipPanel();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.grpTerms = new System.Windows.Forms.GroupBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.cbOrderConfirmation = new System.Windows.Forms.CheckBox();
			this.rtfTitle = new System.Windows.Forms.RichTextBox();
			this.gbOrder.SuspendLayout();
			this.gbPaymentInfo.SuspendLayout();
			this.gbPriceInfo.SuspendLayout();
			this.grpTerms.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(601, 616);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSubmitOrder
			// 
			this.btnSubmitOrder.Enabled = false;
			this.btnSubmitOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSubmitOrder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSubmitOrder.Location = new System.Drawing.Point(515, 616);
			this.btnSubmitOrder.Name = "btnSubmitOrder";
			this.btnSubmitOrder.TabIndex = 1;
			this.btnSubmitOrder.Text = "Submit Order";
			this.btnSubmitOrder.Click += new System.EventHandler(this.btnSubmitOrder_Click);
			// 
			// btnBack
			// 
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnBack.Location = new System.Drawing.Point(429, 616);
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "< Back";
			this.ttRefreshPrice.SetToolTip(this.btnBack, "Updated Price Available.  Select Refresh Price to view the updated price for this" +
				" order.");
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHelp.Location = new System.Drawing.Point(10, 616);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// gbOrder
			// 
			this.gbOrder.Controls.Add(this.ctlOrderGridView);
			this.gbOrder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbOrder.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbOrder.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbOrder.Location = new System.Drawing.Point(10, 34);
			this.gbOrder.Name = "gbOrder";
			this.gbOrder.Size = new System.Drawing.Size(666, 174);
			this.gbOrder.TabIndex = 4;
			this.gbOrder.TabStop = false;
			this.gbOrder.Text = "Order";
			// 
			// ctlOrderGridView
			// 
			this.ctlOrderGridView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlOrderGridView.Location = new System.Drawing.Point(10, 18);
			this.ctlOrderGridView.Name = "ctlOrderGridView";
			this.ctlOrderGridView.Size = new System.Drawing.Size(644, 148);
			this.ctlOrderGridView.TabIndex = 2;
			// 
			// gbPaymentInfo
			// 
			this.gbPaymentInfo.Controls.Add(this.lblSecurityStatic);
			this.gbPaymentInfo.Controls.Add(this.ctlPayment);
			this.gbPaymentInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPaymentInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbPaymentInfo.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbPaymentInfo.Location = new System.Drawing.Point(10, 351);
			this.gbPaymentInfo.Name = "gbPaymentInfo";
			this.gbPaymentInfo.Size = new System.Drawing.Size(474, 203);
			this.gbPaymentInfo.TabIndex = 6;
			this.gbPaymentInfo.TabStop = false;
			this.gbPaymentInfo.Text = "Payment";
			// 
			// lblSecurityStatic
			// 
			this.lblSecurityStatic.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSecurityStatic.Location = new System.Drawing.Point(68, 1);
			this.lblSecurityStatic.Name = "lblSecurityStatic";
			this.lblSecurityStatic.Size = new System.Drawing.Size(80, 12);
			this.lblSecurityStatic.TabIndex = 1;
			this.lblSecurityStatic.TabStop = true;
			this.lblSecurityStatic.Text = "More on security";
			this.lblSecurityStatic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblSecurityStatic.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSecurityStatic_LinkClicked);
			// 
			// ctlPayment
			// 
			this.ctlPayment.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlPayment.Location = new System.Drawing.Point(8, 18);
			this.ctlPayment.Name = "ctlPayment";
			this.ctlPayment.Order = null;
			this.ctlPayment.Size = new System.Drawing.Size(454, 161);
			this.ctlPayment.TabIndex = 0;
			// 
			// pbSecurityIcon
			// 
			this.pbSecurityIcon.BackColor = System.Drawing.Color.Transparent;
			this.pbSecurityIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbSecurityIcon.Image")));
			this.pbSecurityIcon.Location = new System.Drawing.Point(66, 354);
			this.pbSecurityIcon.Name = "pbSecurityIcon";
			this.pbSecurityIcon.Size = new System.Drawing.Size(16, 16);
			this.pbSecurityIcon.TabIndex = 1;
			this.pbSecurityIcon.TabStop = false;
			// 
			// gbPriceInfo
			// 
			this.gbPriceInfo.Controls.Add(this.ctlPricePanel);
			this.gbPriceInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gbPriceInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbPriceInfo.ForeColor = System.Drawing.SystemColors.Highlight;
			this.gbPriceInfo.Location = new System.Drawing.Point(495, 351);
			this.gbPriceInfo.Name = "gbPriceInfo";
			this.gbPriceInfo.Size = new System.Drawing.Size(181, 203);
			this.gbPriceInfo.TabIndex = 7;
			this.gbPriceInfo.TabStop = false;
			this.gbPriceInfo.Text = "Price";
			// 
			// ctlPricePanel
			// 
			this.ctlPricePanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlPricePanel.Location = new System.Drawing.Point(8, 13);
			this.ctlPricePanel.Name = "ctlPricePanel";
			this.ctlPricePanel.Order = null;
			this.ctlPricePanel.Size = new System.Drawing.Size(165, 186);
			this.ctlPricePanel.TabIndex = 0;
			// 
			// ctlPickupPanel
			// 
			this.ctlPickupPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlPickupPanel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ctlPickupPanel.Location = new System.Drawing.Point(10, 211);
			this.ctlPickupPanel.Name = "ctlPickupPanel";
			this.ctlPickupPanel.Size = new System.Drawing.Size(666, 135);
			this.ctlPickupPanel.TabIndex = 11;
			// 
			// ctlShipPanel
			// 
			this.ctlShipPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctlShipPanel.ForeColor = System.Drawing.SystemColors.Highlight;
			this.ctlShipPanel.Location = new System.Drawing.Point(10, 211);
			this.ctlShipPanel.Name = "ctlShipPanel";
			this.ctlShipPanel.Size = new System.Drawing.Size(666, 135);
			this.ctlShipPanel.TabIndex = 12;
			// 
			// grpTerms
			// 
			this.grpTerms.Controls.Add(this.linkLabel1);
			this.grpTerms.Controls.Add(this.cbOrderConfirmation);
			this.grpTerms.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpTerms.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpTerms.ForeColor = System.Drawing.SystemColors.Highlight;
			this.grpTerms.Location = new System.Drawing.Point(10, 561);
			this.grpTerms.Name = "grpTerms";
			this.grpTerms.Size = new System.Drawing.Size(666, 44);
			this.grpTerms.TabIndex = 14;
			this.grpTerms.TabStop = false;
			this.grpTerms.Text = "Accept Terms and Conditions";
			// 
			// linkLabel1
			// 
			this.linkLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.linkLabel1.LinkArea = new System.Windows.Forms.LinkArea(60, 20);
			this.linkLabel1.Location = new System.Drawing.Point(25, 12);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(630, 27);
			this.linkLabel1.TabIndex = 1;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "I have previewed my order and instructions and agree to the Terms and Conditions" +
				". Please produce the order and charge it to my card.";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// cbOrderConfirmation
			// 
			this.cbOrderConfirmation.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbOrderConfirmation.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbOrderConfirmation.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbOrderConfirmation.Location = new System.Drawing.Point(8, 17);
			this.cbOrderConfirmation.Name = "cbOrderConfirmation";
			this.cbOrderConfirmation.Size = new System.Drawing.Size(14, 16);
			this.cbOrderConfirmation.TabIndex = 0;
			this.cbOrderConfirmation.CheckedChanged += new System.EventHandler(this.cbOrderConfirmation_CheckedChanged);
			// 
			// rtfTitle
			// 
			this.rtfTitle.BackColor = System.Drawing.SystemColors.Control;
			this.rtfTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtfTitle.Cursor = System.Windows.Forms.Cursors.Default;
			this.rtfTitle.Location = new System.Drawing.Point(10, 10);
			this.rtfTitle.Name = "rtfTitle";
			this.rtfTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
			this.rtfTitle.Size = new System.Drawing.Size(666, 18);
			this.rtfTitle.TabIndex = 15;
			this.rtfTitle.Text = "{formatted title}";
			// 
			// frmOrderCompletion
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(685, 660);
			this.Controls.Add(this.rtfTitle);
			this.Controls.Add(this.grpTerms);
			this.Controls.Add(this.pbSecurityIcon);
			this.Controls.Add(this.gbPriceInfo);
			this.Controls.Add(this.gbPaymentInfo);
			this.Controls.Add(this.gbOrder);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnSubmitOrder);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.ctlShipPanel);
			this.Controls.Add(this.ctlPickupPanel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(66, 66);
			this.MaximizeBox = false;
			this.Name = "frmOrderCompletion";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File, Print PriraVik Kinko\'s (SM)";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmOrderCompletion_Closing);
			this.Load += new System.EventHandler(this.frmOrderCompletion_Load);
			this.gbOrder.ResumeLayout(false);
			this.gbPaymentInfo.ResumeLayout(false);
			this.gbPriceInfo.ResumeLayout(false);
			this.grpTerms.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmOrderCompletion_Load(object sender, System.EventArgs e)
		{
		}


		/// <summary>
		/// Order of checks: screen values are copied into billing and validated, the whole order is
		/// validated, then the order is either priced-then-placed or placed at once. Exceptions
		/// from any step appear as warnings and nothing is submitted.
		/// </summary>
		private void btnSubmitOrder_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if (!OnBeforePrice(true))
				{
					return;
				}

				//validate card is not expired
				OrderManager.Instance.Order.Validate();

				//changes calc only when nondefault card is used
				if (this.repriceRequired)
				{
					PriceOrderAndSubmit();
				}
				else
				{
					InitiatePlaceOrder();
				}
			}
			catch (Exception ex)
			{
				MessageBoxUtility.ShowWarning(this,ex.Message);
			}
		}

		/// <summary>
		/// Pricing starts only after billing validates; InitiatePriceOrder clears
		/// placeOrderAfterPrice so a manual refresh never places the order.
		/// </summary>
		private void btnUpdatePrice_Click(object sender, System.EventArgs e)
		{
			try 
			{
				if (!OnBeforePrice(true))
				{
					return;
				}
			}
			catch (Exception ex)
			{
				MessageBoxUtility.ShowWarning(this,ex.Message);
				return;
			}

			InitiatePriceOrder();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// OK is set before firing so the Closing handler lets the form close instead of
			// redirecting to cancel.
			this.DialogResult = DialogResult.OK;
			this._orderFlowEvents.FireBackEvent(this);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// OK is set first so a close caused while the cancel event is handled passes Closing;
			// if CheckExit declines, the result becomes Cancel.
			this.DialogResult = DialogResult.OK;
			if (_orderFlowEvents.CheckExit(this))					
			{
				this._orderFlowEvents.FireCancelEvent(this);
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void frmOrderCompletion_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Any close not marked OK, such as the title-bar close box, is cancelled and replayed
			// through btnCancel_Click after the current message finishes.
			if (this.DialogResult != DialogResult.OK)
			{
				// if form is already closing, an infinite loop results...
				// so, we need close it later at the thread's convience
				this.BeginInvoke(new EventHandler(btnCancel_Click));
				e.Cancel = true;
			}		
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// The keyword was assigned to btnHelp by RecursiveSetHelp, so this opens the HelpURL
			// topic.
			Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Topic, helpProvider.GetHelpKeyword(btnHelp));		

		}

		private void ShowPreview(object sender, EventArgs args)
		{
			// The grid must send RowSelectedEventArgs; any other args type throws
			// InvalidCastException here.
			RowSelectedEventArgs rargs = (RowSelectedEventArgs)args;
			int row = rargs.Row;
			UIFlow.UIFlowInstance.ShowPreview(row);
		}

		private void EditShipment(object sender, EventArgs args)
		{
			RowSelectedEventArgs rargs = (RowSelectedEventArgs)args;
			int row = rargs.Row;
			UIFlow.UIFlowInstance.EditShipment(row);
			// Reloaded so edits made to the shipment show in the grid.
			this.ctlOrderGridView.ReloadOrder();
		}

		private void PaymentChanged(object sender, bool cas)
		{
			// Forwards the payment control's bool unchanged to the price panel.
			this.ctlPricePanel.setNDC(cas);
		}


		#region Order Placement Upload Event Listeners

		/// <summary>
		/// Method used to listen to upload events for updating the screen.
		/// Since this is being called from another thread we need to use
		/// the BCL abstraction to update the screen from the same thread.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void placer_UploadStatusChanged(object sender, Talvolia.Belmevel.BO.Classes.UploadStatusEventArgs args)
		{
			// BCL thread abstraction
			Talvolia.Belmevel.BO.Classes.UploadStatusEventHandler uploadStatus = new Talvolia.Belmevel.BO.Classes.UploadStatusEventHandler(this.UploadStatusChanged);

			// once more, plus parms
			this.BeginInvoke(uploadStatus, new object[] {sender,args});
		}
		#endregion

		#region "Help Provider"

		private void lblSecurityStatic_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this.lblSecurityStatic, helpProvider.HelpNamespace, "/Ch11 FAQ.html");
		}

		private void RecursiveSetHelp(Control c, string help_keyword)
		{  helpProvider.SetHelpKeyword(c, help_keyword);
			helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
			helpProvider.SetShowHelp(c, true);
			foreach (Control c2 in c.Controls)  RecursiveSetHelp(c2, help_keyword);			
		}

		#endregion

		#region IOrderFlowForm Members

		/// <summary>
		/// Exposes the events object used for back, cancel and next navigation.
		/// </summary>
		public OrderFlowEvents OrderFlowEvents
		{
			get{ return this._orderFlowEvents;}
		}

		#endregion


		#region Order Placement and Pricing Functions
		private void InitiatePlaceOrder()
		{
			// flag order placing for delayed exit checks
			if (PlacingOrder != null)
			{
				PlacingOrder(this, EventArgs.Empty);
			}

			try 
			{
				PlaceOrder();
			}
			catch (Exception e)
			{
				MessageBoxUtility.ShowError(e.Message);
			}
		}

		private void InitiatePriceOrder()
		{
			this.placeOrderAfterPrice = false;
			try 
			{
				PriceOrderFinal();
			}
			catch (Exception ex)
			{
				MessageBoxUtility.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// When usingPaymentInfo is false nothing is read or checked and the result is always true;
		/// otherwise a populate or validation failure shows a warning and returns false.
		/// </summary>
		private bool OnBeforePrice(bool usingPaymentInfo)
		{
			// use the control to populate the object off the screen
			// perform validation in the object
			if (usingPaymentInfo)
			{
				try 
				{
					IBillingInfo billingInfo = OrderManager.Instance.Order.BillingInfo;
					ctlPayment.PopulateObject();

					billingInfo.Validate();
				} 
				catch (Exception ex)
				{
					MessageBoxUtility.ShowWarning(this, ex.Message);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Handles updating the billing info cache
		/// </summary>
		private void OnOrderPlaced()
		{
			// Save off the order info, now with order id and status, if possible
			try 
			{
				// Billing is written to the cache when it is valid and the user chose to save it,
				// removed when it is valid and they did not, and only traced when it is invalid.
				// Failures are logged rather than shown so the flow still advances.
				IOrder currentOrder = OrderManager.Instance.Order;
				if (currentOrder.BillingInfo.CheckIsValid() && ctlPayment.IsSavePaymentInfo)
				{
					currentOrder.BillingInfo.WriteToCache();
				}
				else if (currentOrder.BillingInfo.CheckIsValid() && !ctlPayment.IsSavePaymentInfo)
				{
					currentOrder.BillingInfo.RemoveFromCache();
				}
				else
				{
					Trace.WriteLine("Billing information invalid after order placed.");
				}
			}
			catch(Exception e)
			{
				Diagnostics.LogException(e, "Persisting Default Billing Info");
			}


			if (this.placeStatusDialog != null && !this.placeStatusDialog.IsDisposed)
			{
				this.placeStatusDialog.Close();
			}
			
			// OK lets the form close without the Closing handler redirecting it to cancel.
			this.DialogResult = DialogResult.OK;

			OrderFlowEvents.FireNextEvent(this);
		}

		#endregion Order Placement and Pricing Functions

		#region Order Placement and Pricing Helper Functions

		private void UploadStatusChanged(object sender, Talvolia.Belmevel.BO.Classes.UploadStatusEventArgs args)
		{
			// A placement error closes the progress dialog and shows the message; the form stays
			// open for another attempt.
			if (args.Exception != null)
			{
				this.placeStatusDialog.Close();
				MessageBoxUtility.ShowError(args.Exception.Message);
			}
			else
			{
				if (args.PercentComplete == 100)
				{
					OnOrderPlaced();
				}
				else
				{
					String orderMessage = MessagesText.GetText("PLACER_STATUS");
					// For example, 42 percent shows the PLACER_STATUS text followed by "  42%
					// complete."; the int cast drops any fraction.
					orderMessage = orderMessage + "  " + ((int)args.PercentComplete).ToString() + "%" + "  complete.";
					this.placeStatusDialog.StatusText = orderMessage;
				}
			}
		}
	
		private void PlaceOrder()
		{
			// A closed status dialog is disposed, so a fresh one is made for each later placement
			// attempt.
			if (placeStatusDialog == null || placeStatusDialog.IsDisposed)
			{
				placeStatusDialog = new dlgStatus();
			}
			Placer placer = new Placer();
			placer.UploadStatusChanged += new Talvolia.Belmevel.BO.Classes.UploadStatusEventHandler(placer_UploadStatusChanged);
			// Placement starts before the wait dialog is shown; its progress reaches the form only
			// through placer_UploadStatusChanged.
			placer.PlaceOrder(OrderManager.Instance.Order, OrderManager.Instance.Order.GetAppInstance());
			placeStatusDialog.ShowWait(this, MessagesText.GetText("PLACER_STATUS"), false);
		}

		/// <summary>
		/// Wrapper around PriceOrderFinal. Places Order if c.c. not required
		/// </summary>
		protected void PriceOrderAndSubmit()
		{
			// The price comes back after PriceOrderFinal returns; PriceComplete places the order.
			this.placeOrderAfterPrice = true;
			PriceOrderFinal();
		}

		protected void PriceOrderFinal()
		{			
			PriceOrder(true);
		}

		internal void PriceOrderTemp()
		{
			PriceOrder(false);
		}

		/// <summary>
		/// usePaymentInfo is passed on to the pricer; PriceOrderFinal passes true and
		/// PriceOrderTemp passes false.
		/// </summary>
		private void PriceOrder(bool usePaymentInfo)
		{
			IOrder order = OrderManager.Instance.Order;
			IShipment sh = OrderManager.Instance.Shipment;
			IBillingInfo billingInfo = order.BillingInfo;
			// Time synchronization is applied to the order before it is sent for pricing.
			Controller.Instance.ApplyTimeSynchronization(order);
			// The same CancelObject goes to the pricer and to the status dialog, linking the
			// dialog's cancel to this pricing run.
			CancelObject cancel = new CancelObject();
			_pricer.Price(order, billingInfo, usePaymentInfo, cancel);
		
			if (_statusDialog == null || _statusDialog.IsDisposed)
			{
				_statusDialog = new dlgStatus();
			}
			
			_statusDialog.ShowWait(this, MessagesText.GetText("PRICER_STATUS"), true, cancel);
			
		}


		private void OnPriceOrderComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			// Raised on the pricer's thread; the status dialog belongs to this form's thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PricerAsyncCompleteEventHandler(OnPriceOrderComplete), new object[] {sender, e});
				return;
			}
			// If the dialog is already gone, the result is traced and PriceComplete is not called,
			// so no placement follows.
			if (_statusDialog == null || _statusDialog.IsDisposed)
			{
				Trace.WriteLine("No status dialog loaded upon order pricing complete on " + this.Name + ".");
			}
			else
			{				
				// Canceled is read before Close so it survives disposal; a cancelled run skips
				// PriceComplete and leaves both flags as they were.
				bool canceled = _statusDialog.Canceled;
				_statusDialog.Close();

				if (canceled == false)
				{// this is a callback on a sep thread so fire into main thread
					// By now the code runs on the form's thread, so this BeginInvoke only defers
					// PriceComplete until the dialog close has been processed.
					PricerAsyncCompleteEventHandler priceCompleteEvt = new PricerAsyncCompleteEventHandler(PriceComplete);
					this.BeginInvoke(priceCompleteEvt, new object[] { sender, e });
				}
			}
		}


		protected void PriceComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			// The panel and grid are refreshed whether pricing succeeded or not.
			this.ctlPricePanel.Order = Talvolia.Belmevel.BO.Classes.OrderManager.Instance.Order;
			this.ctlOrderGridView.ReloadOrder();

			// On an exception repriceRequired stays set, so the next submit prices again before
			// placing.
			if (e.Exception != null)
			{
				// cancelled
				// error with modem connection
				MessageBoxUtility.ShowError(e.Exception.Message);		
			}
			else
			{ // price attempted, success or failure
				this.repriceRequired = false;				
				if (this.placeOrderAfterPrice)
				{
					// Cleared before placing so a later pricing result cannot place the order a
					// second time.
					this.placeOrderAfterPrice = false;
					InitiatePlaceOrder();
				}
			}
		}

		#endregion Order Placement and Pricing Helper Functions

		private void cbOrderConfirmation_CheckedChanged(object sender, System.EventArgs e)
		{
			// Submit is disabled in the designer and enabled only while the terms box is checked.
			this.btnSubmitOrder.Enabled = this.cbOrderConfirmation.Checked;
		}

		private void ctlPayment_SameAsShippingChecked(object sender, SameAsShippingEventArgs e)
		{
			// Unchecking leaves the billing address as it is; only checking copies the shipment
			// recipient.
			if (e.sameAsShippingChecked)
			{
				this.ctlPayment.PopulateBillingAddress(OrderManager.Instance.Shipment.Recipient);
			}
		}


		private void paymentMethod_SelectedIndexChanged(object sender, System.EventArgs e)
		{ // NonCreditCard requires price to recalculate with PriraVik charges included
			
			ICreditCard nonCreditCard = CreditCards.SharedInstance.GetByCardTypeID(0);
			ICreditCard selectedItem = ((ComboBox)sender).SelectedItem as ICreditCard;
			
			// Only a switch across the type-0 boundary forces a reprice: card A to the type-0
			// card, or back, sets the flag, while card A to card B does not. The flag is never
			// cleared here.
			if (((nonCreditCard.Equals(selectedItem) && !nonCreditCard.Equals(currentPaymentMethod))
				||( !nonCreditCard.Equals(selectedItem) && nonCreditCard.Equals(currentPaymentMethod) )))
			{
				repriceRequired = true;
			}

			// Updated on every change, so the next comparison is made against this selection.
			currentPaymentMethod = selectedItem;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ShowTermsAndConditions();
		}

		private void ShowTermsAndConditions()
		{
			frmTermsConditions f = new frmTermsConditions();
			// Shown modally, so the review form waits until the terms window is closed.
			f.ShowDialog(this);
		}
	}
}
