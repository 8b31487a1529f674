/*
 * Lets the user choose pickup or shipping, then prices the order before the flow moves on. Next
 * stores the chosen panel's entries in OrderManager's shipment and starts pricing on _pricer while
 * a cancelable status dialog waits. The pricer's completion is marshaled back to the UI thread,
 * closes the dialog, and, unless pricing was canceled, raises PricerComplete and, on success,
 * fires the Next flow event.
 */
using System;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.GUI.UserInterface.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// How the order reaches the customer: picked up at a store, or shipped. Next writes the
	/// chosen panel's entries into the order's shipment.
	/// </summary>
	public class frmDelivery : System.Windows.Forms.Form, IOrderFlowForm
	{
		private System.Windows.Forms.RadioButton rbPickup;
		private System.Windows.Forms.RadioButton rbShip;
		private ctlPickUpPanel ctlPickupPanel;
		private ctlShipPanel ctlShipPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private OrderFlowEvents _orderFlowEvents = new OrderFlowEvents();
		private Pricer _pricer = new Pricer();
		private dlgStatus _statusDialog;

		/// <summary>
		/// Raised on this form's thread once the order is priced, with the pricer's exception if it failed.
		/// </summary>
		public event PricerAsyncCompleteEventHandler PricerComplete;

		public frmDelivery()
		{
			InitializeComponent();
			IOrder order = OrderManager.Instance.Order;
			ctlPickupPanel.InitControl(order);
			ctlShipPanel.InitControl(order);
			// Setting Checked runs rbDelivery_CheckedChanged, which shows the panel for the
			// shipment's saved type.
			rbShip.Checked = (OrderManager.Instance.Shipment.ShippingType == ShippingType.Ship);
			rbPickup.Checked = !rbShip.Checked;
			_pricer.PriceComplete += new PricerAsyncCompleteEventHandler(OnPriceOrderComplete);
		}

		private void InitializeComponent()
		{
			this.rbPickup = new System.Windows.Forms.RadioButton();
			this.rbShip = new System.Windows.Forms.RadioButton();
			this.ctlPickupPanel = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlPickUpPanel();
			this.ctlShipPanel = new Talvolia.Belmevel.GUI.UserInterface.Controls.ctlShipPanel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbPickup
			// 
			this.rbPickup.Location = new System.Drawing.Point(16, 12);
			this.rbPickup.Name = "rbPickup";
			this.rbPickup.Size = new System.Drawing.Size(200, 24);
			this.rbPickup.Text = "Pick up at a store";
			this.rbPickup.CheckedChanged += new System.EventHandler(this.rbDelivery_CheckedChanged);
			// 
			// rbShip
			// 
			this.rbShip.Location = new System.Drawing.Point(232, 12);
			this.rbShip.Name = "rbShip";
			this.rbShip.Size = new System.Drawing.Size(200, 24);
			this.rbShip.Text = "Ship to an address";
			this.rbShip.CheckedChanged += new System.EventHandler(this.rbDelivery_CheckedChanged);
			// 
			// ctlPickupPanel
			// 
			this.ctlPickupPanel.Location = new System.Drawing.Point(16, 44);
			this.ctlPickupPanel.Name = "ctlPickupPanel";
			// 
			// ctlShipPanel
			// 
			this.ctlShipPanel.Location = new System.Drawing.Point(16, 44);
			this.ctlShipPanel.Name = "ctlShipPanel";
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnBack.Location = new System.Drawing.Point(432, 532);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(76, 24);
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnNext.Location = new System.Drawing.Point(512, 532);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(76, 24);
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(600, 532);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmDelivery
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(688, 568);
			this.Controls.Add(this.rbPickup);
			this.Controls.Add(this.rbShip);
			this.Controls.Add(this.ctlPickupPanel);
			this.Controls.Add(this.ctlShipPanel);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnCancel);
			this.Name = "frmDelivery";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pickup or Delivery";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDelivery_Closing);
			this.ResumeLayout(false);
		}

		public OrderFlowEvents OrderFlowEvents
		{
			get { return _orderFlowEvents; }
		}

		private void rbDelivery_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both panels share one location, so only the chosen one is visible.
			ctlPickupPanel.Visible = rbPickup.Checked;
			ctlShipPanel.Visible = rbShip.Checked;
		}

		/// <summary>
		/// An entry the panel or the pricer's check of the shipment refuses keeps the form open with its
		/// message. The order is priced (with the saved or stand-in billing of an unpaid order) before the review.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (rbPickup.Checked)
				{
					OrderManager.Instance.Shipment.ShippingType = ShippingType.Pickup;
					ctlPickupPanel.WriteShipmentInfo();
				}
				else
				{
					OrderManager.Instance.Shipment.ShippingType = ShippingType.Ship;
					ctlShipPanel.WriteShipmentInfo();
				}
				IOrder order = OrderManager.Instance.Order;
				IBillingInfo billingInfo = order.BillingInfo;
				bool usingPrevOrder;
				if (billingInfo == null || !billingInfo.CheckIsValid(false))
				{
					billingInfo = BillingInfo.GetPricerBillingInfo(out usingPrevOrder);
				}
				Controller.Instance.ApplyTimeSynchronization(order);
				CancelObject cancel = new CancelObject();
				// The cancel object is shared with the status dialog, so the dialog's Cancel
				// button can stop the price. Because completion is posted back with BeginInvoke,
				// it runs only after _statusDialog is assigned here.
				_pricer.Price(order, billingInfo, false, cancel);
				_statusDialog = new dlgStatus();
				_statusDialog.ShowWait(this, MessagesText.GetText("PRICER_STATUS"), true, cancel);
			}
			catch (Exception ex)
			{
				MessageBoxUtility.ShowError(this, ex.Message);
			}
		}

		private void OnPriceOrderComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			// Raised on the pricer's thread.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new PricerAsyncCompleteEventHandler(OnPriceOrderComplete), new object[] {sender, e});
				return;
			}
			// Canceled is read before Close, so that a canceled price neither reaches the
			// controller nor advances the flow.
			bool canceled = _statusDialog.Canceled;
			_statusDialog.Close();
			if (!canceled && PricerComplete != null)
			{
				PricerComplete(this, e);
			}
			if (!canceled && e.Exception == null)
			{
				// DialogResult OK lets frmDelivery_Closing allow the close when the next state's
				// Deactivate closes this form.
				this.DialogResult = DialogResult.OK;
				_orderFlowEvents.FireNextEvent(btnNext);
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			_orderFlowEvents.FireBackEvent(sender);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// OK is set before the prompt so that, if Cancel closes this form, the Closing handler
			// lets it go. On No it is reset to Cancel.
			this.DialogResult = DialogResult.OK;
			if (_orderFlowEvents.CheckExit(this))
			{
				_orderFlowEvents.FireCancelEvent(sender);
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// The window's own close button cancels, as the Cancel button does.
		/// </summary>
		private void frmDelivery_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close without DialogResult OK, such as one from the title-bar button, is refused
			// and replayed as a Cancel click after this event ends.
			if (this.DialogResult != DialogResult.OK)
			{
				this.BeginInvoke(new EventHandler(btnCancel_Click));
				e.Cancel = true;
			}
		}
	}
}
