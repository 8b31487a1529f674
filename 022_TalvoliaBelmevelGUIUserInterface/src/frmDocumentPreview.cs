/*
 * Shows the document of one shipment item, taken from OrderManager, in a PreviewControl and
 * reports the user's choice through an OrderFlowEvents object that the caller subscribes to. The
 * view type decides whether Next or Close is visible and whether Cancel first asks
 * OrderFlowEvents.CheckExit. A close that no button has marked with OK is routed to the Cancel
 * handler.
 */
using System;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// The pages of a print job as they will be printed. In the order flow it leads on with
	/// Back and Next; for a job of an existing order with Back and Close.
	/// </summary>
	public class frmDocumentPreview : System.Windows.Forms.Form, IOrderFlowForm
	{
		public enum ViewTypeEnum
		{
			OrderFlowView,
			StandaloneView
		}

		private PreviewControl previewControl;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnCancel;
		private OrderFlowEvents _orderFlowEvents = new OrderFlowEvents();
		private ViewTypeEnum _viewType;

		public frmDocumentPreview(int shipmentItemIndex, ViewTypeEnum viewType)
		{
			InitializeComponent();
			_viewType = viewType;
			// Back and Cancel stay visible in both views; only Next and Close depend on the view
			// type.
			btnNext.Visible = (viewType == ViewTypeEnum.OrderFlowView);
			btnClose.Visible = (viewType == ViewTypeEnum.StandaloneView);
			this.Text = (viewType == ViewTypeEnum.OrderFlowView) ? "Preview Print Job" : "Preview";
			// previewControl exists only after InitializeComponent, so the document is set last.
			previewControl.Document = OrderManager.Instance.GetDocument(shipmentItemIndex);
		}

		private void InitializeComponent()
		{
			this.previewControl = new Talvolia.Belmevel.GUI.Controls.PreviewControl();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewControl
			// 
			this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewControl.Name = "previewControl";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnBack);
			this.pnlButtons.Controls.Add(this.btnNext);
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(640, 40);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnBack.Location = new System.Drawing.Point(304, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(76, 24);
			this.btnBack.Text = "< Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnNext.Location = new System.Drawing.Point(384, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(76, 24);
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.Location = new System.Drawing.Point(464, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(76, 24);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(552, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmDocumentPreview
			// 
			this.ClientSize = new System.Drawing.Size(640, 560);
			this.Controls.Add(this.previewControl);
			this.Controls.Add(this.pnlButtons);
			this.Name = "frmDocumentPreview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDocumentPreview_Closing);
			this.Load += new System.EventHandler(this.frmDocumentPreview_Load);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public OrderFlowEvents OrderFlowEvents
		{
			get { return _orderFlowEvents; }
		}

		/// <summary>
		/// The control renders pages only once it is active on a shown form.
		/// </summary>
		private void frmDocumentPreview_Load(object sender, System.EventArgs e)
		{
			previewControl.IsActive = true;
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// OK marks the close as handled, so frmDocumentPreview_Closing lets it through instead
			// of turning it into a Cancel.
			this.DialogResult = DialogResult.OK;
			_orderFlowEvents.FireBackEvent(sender);
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			_orderFlowEvents.FireNextEvent(sender);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			_orderFlowEvents.FireCloseEvent(sender);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			// A standalone preview cancels at once; in the order flow the Cancel event fires only
			// when CheckExit returns true.
			if (_viewType == ViewTypeEnum.StandaloneView || _orderFlowEvents.CheckExit(this))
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
		private void frmDocumentPreview_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
			{
				// The close is refused and the Cancel handler is queued to run after this event
				// returns; WinForms calls it with the form as sender and EventArgs.Empty.
				this.BeginInvoke(new EventHandler(btnCancel_Click));
				e.Cancel = true;
			}
		}
	}
}
