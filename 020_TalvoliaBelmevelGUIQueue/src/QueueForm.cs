/*
 * Dialog that lists the queued print jobs of the current order with an estimated subtotal. Buttons
 * and grid row actions are forwarded to the owning QueueComponent, which launches the main client
 * or edits the saved order. Closing normally just hides the form; a real close happens only when
 * _forceClose is set, either by ForceClose or by a refresh that finds no rows. The form also
 * handles the queue's registered window messages and saves and restores its screen position
 * through Preferences.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.Queue
{
	/// <summary>
	/// Summary description for QueueForm.
	/// </summary>
	public class QueueForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Help keyword assigned to every control and used by the Help button, as a topic inside
        /// FPK_Guide.chm.
        /// </summary>
        const string HelpURL = "/Ch6 Adding Print Jobs.html";
		/// <summary>
		/// While false, Closing cancels and hides the form instead of closing it.
		/// </summary>
		private bool				_forceClose = false;
		private QueueComponent	_controller;
		private string			_subtotalTemplateText;
		private System.Windows.Forms.Button _placeOrderButton;
		private System.Windows.Forms.Button _closeButton;
		private System.Windows.Forms.RichTextBox _titleRichText;
		private System.Windows.Forms.GroupBox _orderGroup;
		private ctlOrderGridView _orderGrid;
		private System.Windows.Forms.Label _subtotalLabel;
		private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Leaves _controller and the grid handlers unset; only the overload below wires the form
		/// to a QueueComponent.
		/// </summary>
		public QueueForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            this.SetStyle(
				ControlStyles.DoubleBuffer|
				ControlStyles.AllPaintingInWmPaint|
				ControlStyles.UserPaint, true);
		}

		public QueueForm(QueueComponent controller)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //
            // flicker free drawing
            //
            this.SetStyle(
                ControlStyles.DoubleBuffer|
                ControlStyles.AllPaintingInWmPaint|
                ControlStyles.UserPaint, true);

			_controller = controller;

			// Captured before any refresh overwrites the label, so the "{0}" placeholder stays
			// available for later formatting.
			_subtotalTemplateText = _subtotalLabel.Text;

			// Title text with "Open and Print" and "Place Order" in bold.
			_titleRichText.Rtf =
				@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033" +
				@"{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}" +
				@"{\*\generator Msftedit 5.41.15.1507;}\viewkind4\uc1\pard\b\f0\fs20 " +
				@"Open and Print\b0 " +
				@" another print job or " +
				@"\b Place Order\b0  now" +
				@"\par}";
 
			_titleRichText.ReadOnly = true;

            _orderGrid.SetViewType(OrderGridViewType.InProcessQueue);
            _orderGrid.PreviewShipmentHandler +=
                new EventHandler(PreviewShipmentHandler);
            _orderGrid.EditShipmentHandler +=
                new EventHandler(EditShipmentHandler);
			_orderGrid.RemoveShipmentHandler +=
				new EventHandler(RemoveShipmentHandler);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QueueForm));
            this._placeOrderButton = new System.Windows.Forms.Button();
            this._closeButton = new System.Windows.Forms.Button();
            this._orderGroup = new System.Windows.Forms.GroupBox();
            this._subtotalLabel = new System.Windows.Forms.Label();
            this._orderGrid = new Talvolia.Belmevel.GUI.Controls.ctlOrderGridView();
            this._titleRichText = new System.Windows.Forms.RichTextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this._orderGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // _placeOrderButton
            // 
            this._placeOrderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._placeOrderButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._placeOrderButton.Location = new System.Drawing.Point(499, 213);
            this._placeOrderButton.Name = "_placeOrderButton";
            this._placeOrderButton.Size = new System.Drawing.Size(85, 23);
            this._placeOrderButton.TabIndex = 6;
            this._placeOrderButton.Text = "Place Order";
            this._placeOrderButton.Click += new System.EventHandler(this._placeOrderButton_Click);
            // 
            // _closeButton
            // 
            this._closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._closeButton.Location = new System.Drawing.Point(590, 213);
            this._closeButton.Name = "_closeButton";
            this._closeButton.Size = new System.Drawing.Size(85, 23);
            this._closeButton.TabIndex = 7;
            this._closeButton.Text = "Close";
            this._closeButton.Click += new System.EventHandler(this._closeButton_Click);
            // 
            // _orderGroup
            // 
            this._orderGroup.Controls.Add(this._subtotalLabel);
            this._orderGroup.Controls.Add(this._orderGrid);
            this._orderGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this._orderGroup.Location = new System.Drawing.Point(12, 34);
            this._orderGroup.Name = "_orderGroup";
            this._orderGroup.Size = new System.Drawing.Size(663, 168);
            this._orderGroup.TabIndex = 9;
            this._orderGroup.TabStop = false;
            this._orderGroup.Text = "Order";
            // 
            // _subtotalLabel
            // 
            this._subtotalLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._subtotalLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this._subtotalLabel.Location = new System.Drawing.Point(356, 144);
            this._subtotalLabel.Name = "_subtotalLabel";
            this._subtotalLabel.Size = new System.Drawing.Size(278, 16);
            this._subtotalLabel.TabIndex = 4;
            this._subtotalLabel.Text = "Order subtotal:    {0}";
            this._subtotalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // _orderGrid
            // 
            this._orderGrid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._orderGrid.Location = new System.Drawing.Point(8, 18);
            this._orderGrid.Name = "_orderGrid";
            this._orderGrid.Size = new System.Drawing.Size(644, 120);
            this._orderGrid.TabIndex = 0;
            // 
            // _titleRichText
            // 
            this._titleRichText.BackColor = System.Drawing.SystemColors.Control;
            this._titleRichText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._titleRichText.Location = new System.Drawing.Point(12, 12);
            this._titleRichText.Name = "_titleRichText";
            this._titleRichText.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this._titleRichText.Size = new System.Drawing.Size(344, 16);
            this._titleRichText.TabIndex = 11;
            this._titleRichText.Text = "{formatted title}";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnHelp.Location = new System.Drawing.Point(30, 214);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.TabIndex = 12;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // QueueForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(691, 250);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this._titleRichText);
            this.Controls.Add(this._orderGroup);
            this.Controls.Add(this._closeButton);
            this.Controls.Add(this._placeOrderButton);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "QueueForm";
            this.Text = "File, Print PriraVik Evnezo\'s (SM) Print Jobs";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.QueueForm_Closing);
            this.Load += new System.EventHandler(this.QueueForm_Load);
            this._orderGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Row count of the grid after its last reload or clear, not a fresh read of the order.
        /// </summary>
        public int ItemCount
		{
			get { return _orderGrid.ItemCount; }
		}

		public void ForceClose()
		{
			_forceClose = true;
			Close();
		}

		/// <summary>
		/// When a persisted order has at least one item, the grid is reloaded and the subtotal is
		/// formatted in the current culture's currency. For example, 12.5 under en-US gives "Order
		/// subtotal:    $12.50". Otherwise the grid and label are emptied.
		/// </summary>
		public void RefreshQueue()
		{
            // queueXML
			if (OrderManager.Instance.PersistedOrderExists &&
				OrderManager.Instance.ShipmentItems.Count > 0)
			{
                // Loaded at once (RefreshQueue runs on the UI thread), so ItemCount below counts these jobs.
                _orderGrid.ReloadOrder();

                decimal subtotal =
                    OrderManager.Instance.Shipment.EstimatedPrintPrice.EstimatedTotalCost;
                _subtotalLabel.Text = 
                    string.Format(_subtotalTemplateText, subtotal.ToString("C"));			
			}
			else
			{
				_orderGrid.Clear();
				_subtotalLabel.Text = "";
			}

			// Ordering needs both a connection and at least one row.
			_placeOrderButton.Enabled =
				_controller.Online && _orderGrid.ItemCount > 0;

			// Zero rows lets the next close go through, which makes QueueComponent exit the
			// application; any rows put the form back to hiding on close.
			_forceClose = (_orderGrid.ItemCount == 0);
		}

		/// <summary>
		/// The registered ids are known only at runtime, so an if chain is used rather than a
		/// switch, which needs constant case labels.
		/// </summary>
		protected override void WndProc( ref Message m )
		{
			if (m.Msg == QueueComponent.WM_USER_SHOWQUEUE)
			{
				// Activate raises Activated, and the controller's handler refreshes the queue.
				Show();
				Activate();
			}
			else if (m.Msg == QueueComponent.WM_USER_ADDANOTHERPRINTJOB)
			{
				_controller.ShowInstructions();
			}
			else if (m.Msg == QueueComponent.WM_QUERYENDSESSION)
			{
				// A nonzero result tells Windows this window agrees to end the session; the
				// message is not passed to base.WndProc.
				m.Result = new IntPtr(1);
			}
			else
				base.WndProc (ref m);
		}


		private void QueueForm_Closing(object sender,
			System.ComponentModel.CancelEventArgs e)
		{
			// Hiding keeps the form, its handle and its grid alive for the next ShowQueue.
			if (!_forceClose)
			{
				e.Cancel = true;
				Hide();
			}
			else
			{
				// The stored Preferences are loaded and only WindowLocation is changed, so
				// DontShowInstructionsWindow keeps its saved value.
				Preferences pref = (Preferences)Talvolia.Belmevel.Configuration.UserSettings.Instance.Load(typeof(Preferences));
				pref.WindowLocation = this.Location;
				Talvolia.Belmevel.Configuration.UserSettings.Instance.Save(pref);
			}
		}
		
		private void QueueForm_Load(object sender, System.EventArgs e)
		{
			Preferences pref = (Preferences)Talvolia.Belmevel.Configuration.UserSettings.Instance.Load(typeof(Preferences));
			// Point.Empty, which is (0,0), means no saved position, so a window saved exactly at
			// the screen origin is not moved.
			if (pref.WindowLocation != Point.Empty)
				this.Location = pref.WindowLocation;

            FileInfo curDir = new FileInfo(new Uri(this.GetType().Assembly.CodeBase).LocalPath);
            // The help file is expected in the folder of this assembly.
            helpProvider.HelpNamespace = curDir.Directory.FullName + "\\FPK_Guide.chm";
			RecursiveSetHelp(this, HelpURL);
		}
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
            // Opens the topic stored for btnHelp, which RecursiveSetHelp set to HelpURL.
            Help.ShowHelp(this, helpProvider.HelpNamespace, HelpNavigator.Topic, helpProvider.GetHelpKeyword(btnHelp));
		}

		private void _placeOrderButton_Click(object sender, EventArgs e)
		{
			_controller.PlaceOrder();
		}

		private void _closeButton_Click(object sender, EventArgs e)
		{
			// Only hides the form; unlike the window's close box, it never closes the form, even
			// when the queue is empty.
			Hide();
		}

		/// <summary>
		/// The grid raises plain EventHandler events, so the arguments are cast to
		/// RowSelectedEventArgs to get the row index. The index is passed on unchanged, as in the
		/// edit and preview handlers below.
		/// </summary>
		private void RemoveShipmentHandler(object sender, EventArgs e)
		{
			RowSelectedEventArgs rsargs = (RowSelectedEventArgs)e;
			int index = rsargs.Row;

			_controller.RemoveShipmentItem(index);
		}

		private void EditShipmentHandler(object sender, EventArgs e)
		{
			RowSelectedEventArgs rsargs = (RowSelectedEventArgs)e;
			int index = rsargs.Row;

			_controller.EditShipmentItem(index);
		}

		private void PreviewShipmentHandler(object sender, EventArgs e)
		{
			RowSelectedEventArgs rsargs = (RowSelectedEventArgs)e;
			int index = rsargs.Row;

			_controller.PreviewShipmentItem(index);
		}

        /// <summary>
        /// Walks the control tree depth-first, so nested controls such as those inside _orderGroup
        /// and the grid get the same keyword and Topic navigator.
        /// </summary>
        private void RecursiveSetHelp(Control c, string help_keyword)
        {
            helpProvider.SetHelpKeyword(c, help_keyword);
            helpProvider.SetHelpNavigator(c, HelpNavigator.Topic);
            helpProvider.SetShowHelp(c, true);
            foreach (Control child in c.Controls)
                RecursiveSetHelp(child, help_keyword);
        }
	}
}
