/*
 * Runs the tray side of the print-job queue: a notify icon with an Open/Exit menu, a QueueForm
 * that is shown or hidden, and a connection watcher that sets an online flag. The parameterless
 * constructor loads any persisted order, reads the display strings, builds the menu and starts the
 * watcher. LoadQueue then creates the form hidden so it can receive the registered window
 * messages. Watcher events are posted to the constructing thread, where they update _online,
 * refresh a visible form and show a balloon. Row removal edits the persisted order in place, while
 * ordering, editing and previewing launch the main client with the order ID and row index on its
 * command line.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.Configuration;

using Talvolia.Belmevel.Net;

namespace Talvolia.Belmevel.GUI.Queue
{
	/// <summary>
	/// Summary description for QueueComponent.
	/// </summary>
	public class QueueComponent : Component
	{
		[DllImport("user32.dll")]
		private static extern int RegisterWindowMessage(string messageIdentifier);
		[DllImport("user32.dll")]
		private static extern bool SetWindowPos(IntPtr hWnd, 
											    IntPtr hWndInsertAfter, 
												int x, int y, int cx, int cy, 
												uint uFlags);
		static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
		static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);
		static readonly IntPtr HWND_TOP = new IntPtr(0);
		static readonly IntPtr HWND_BOTTOM = new IntPtr(1);

		/// <summary>
		/// With both flags set, SetWindowPos ignores the x, y, cx and cy arguments and only changes
		/// the z-order.
		/// </summary>
		static readonly uint SWP_NOSIZE = 0x01;
		static readonly uint SWP_NOMOVE = 0x02;

		/// <summary>
		/// RegisterWindowMessage returns the same id for the same string in every process, so
		/// another process can post these ids to the queue window; QueueForm.WndProc compares
		/// against them.
		/// </summary>
		public static readonly int WM_USER_SHOWQUEUE = RegisterWindowMessage(QueueMessage.ShowQueue.ToString());
		public static readonly int WM_USER_ADDANOTHERPRINTJOB = RegisterWindowMessage(QueueMessage.ShowInstructions.ToString());
		/// <summary>
		/// Standard Windows message ids, fixed rather than registered.
		/// </summary>
		public static readonly int WM_QUERYENDSESSION = 0x0011;
		public static readonly int WM_ENDSESSION = 0x0016;


		private readonly string OnlineStatus;
		private readonly string OfflineStatus;

		private readonly string OnlineBaloonMessage;
		private readonly string OfflineBaloonMessage;

		private readonly string ApplicationTitle;

		private readonly string HoverTextTemplate;

		private readonly string CancelConfirmation;
        private readonly string CancelConfirmationTitle;


		private QueueForm			_queueForm;
		private InstructionsForm	_instructionsForm;
		private IConnectionWatcher	_connectionWatcher;

        private ContextMenu         _contextMenu;
        private NotifyIcon	        _notifyIcon;
        private IContainer components;
        private bool                _online = true;
        private bool                _exiting = false;
        /// <summary>
        /// Created in a field initializer, so it binds to the thread that constructs the component;
        /// Post queues work onto that thread's message loop.
        /// </summary>
        private SynchronizationContext _uiThread = new WindowsFormsSynchronizationContext();

		/// <summary>
		/// InitializeComponent must run first because _notifyIcon is created there and is used
		/// below for the menu and balloon events.
		/// </summary>
		public QueueComponent()
		{
			InitializeComponent();

            // queueXML
            if (OrderManager.Instance.PersistedOrderExists)
            {
                OrderManager.Instance.LoadFromPermanentFile();
                OrderManager.Instance.Order.RefreshEstimatedPricing();
            }

			OnlineStatus = MessagesText.GetText("OnlineStatus");
			OfflineStatus = MessagesText.GetText("OfflineStatus");
			OnlineBaloonMessage = MessagesText.GetText("OnlineBaloonMessage");
			OfflineBaloonMessage = MessagesText.GetText("OfflineBaloonMessage");
			ApplicationTitle = MessagesText.GetText("ApplicationTitle");
			HoverTextTemplate = MessagesText.GetText("HoverTextTemplate");
			CancelConfirmation = MessagesText.GetText("CancelConfirmation");
			CancelConfirmationTitle = MessagesText.GetText("CancelConfirmationTitle");

            _contextMenu = new ContextMenu();
            MenuItem item = _contextMenu.MenuItems.Add("Open", 
				new EventHandler(_contextMenu_Open_Clicked));
			item.DefaultItem = true;
			_contextMenu.MenuItems.Add("-");
            _contextMenu.MenuItems.Add("Exit", 
				new EventHandler(_contextMenu_Exit_Clicked));
            
			_notifyIcon.ContextMenu = _contextMenu;
			_notifyIcon.BalloonClick +=
				new NotifyIcon.BalloonClickEventHandler(
				this._notifyIcon_BalloonClick);

			// The handler is attached before Start, so the first state report is not missed.
			_connectionWatcher = NetDetectionFactory.CreateWatcherHybrid(AppSettings.NetConnDetectUri);
			_connectionWatcher.PollingInterval = AppSettings.NetConnDetectInterval;
			_connectionWatcher.ConnectionStateChanged +=
				new ConnectionStateChangedEventHandler(
				this._connectionWatcher_ConnectionStateChanged);

			_connectionWatcher.Start();
		}

		/// <summary>
		/// Only builds the notify icon and registers with the container; the order, strings, menu
		/// and watcher are set up by the parameterless constructor alone.
		/// </summary>
		public QueueComponent(IContainer container)
		{
			InitializeComponent();

			container.Add(this);
		}

        /// <summary>
        /// Disposing components also disposes _notifyIcon, since the icon was created inside that
        /// container.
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

		#region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QueueComponent));
            // 
            // _notifyIcon
            // 
            this._notifyIcon = new NotifyIcon(this.components);
            this._notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("_notifyIcon.Icon")));
            this._notifyIcon.Text = "File, Print PriraVik Evnezo's";
            this._notifyIcon.Visible = true;
            this._notifyIcon.DoubleClick += new NotifyIcon.DoubleClickEventHandler(this._notifyIcon_DoubleClick);

        }
		#endregion

		/// <summary>
		/// Read by QueueForm to decide whether Place Order is enabled.
		/// </summary>
		public bool Online
		{
			get { return _online; }
		}

		/// <summary>
		/// Show followed by Hide creates the window handle and raises QueueForm_Load, which
		/// restores the saved location, while leaving the form invisible. The returned flag uses
		/// the in-memory item count, not the persisted one.
		/// </summary>
		public bool LoadQueue()
		{
			if (_queueForm == null || _queueForm.IsDisposed)
			{
                _queueForm = new QueueForm(this);
				_queueForm.Activated += new System.EventHandler(this._form_Activated);
				_queueForm.Closed += new System.EventHandler(this._form_Closed);
				_queueForm.Show();
				_queueForm.Hide();
			}

            return
                OrderManager.Instance.PersistedOrderExists
                && OrderManager.Instance.ShipmentItems.Count > 0;
		}

		/// <summary>
		/// A form created here is not shown when the persisted order is missing or empty, and the
		/// method then returns false. Activate raises Activated, whose handler refreshes the queue.
		/// </summary>
		public bool ShowQueue()
		{
			bool show =
				OrderManager.Instance.PersistedOrderExists
				&& OrderManager.Instance.GetPersistedShipmentItemCount() > 0;

			if (_queueForm == null || _queueForm.IsDisposed)
			{
				_queueForm = new QueueForm(this);
				_queueForm.Activated += new System.EventHandler(this._form_Activated);
				_queueForm.Closed += new System.EventHandler(this._form_Closed);
			}

			if (show)
			{
				_queueForm.Show();
				//  kludge to move window to top of window z-order
				SetWindowPos(_queueForm.Handle, HWND_TOP, 0, 0, 0, 0, 
					SWP_NOMOVE | SWP_NOSIZE);
				_queueForm.Activate();
			}

			return show;
		}
        
		public void ShowInstructions()
		{
			// Reloaded on each call, so a change to DontShowInstructionsWindow made elsewhere
			// takes effect on the next call.
			Preferences pref = (Preferences)UserSettings.Instance.Load
				(typeof(Preferences));

			if (!pref.DontShowInstructionsWindow)
			{
				// Closing the old window first keeps at most one instructions window open from
				// this component.
				if (_instructionsForm != null && !_instructionsForm.IsDisposed)
					_instructionsForm.Close();

				_instructionsForm = new InstructionsForm();
				_instructionsForm.Show();
			}
		}

		public void Exit()
		{
            // Must be set before ForceClose: closing the form raises _form_Closed, which would
            // otherwise call Exit again.
            _exiting = true;

			// ForceClose sets the form's flag, so its Closing handler saves the window location
			// instead of cancelling and hiding.
			if (_queueForm != null)
				_queueForm.ForceClose();

			_connectionWatcher.Stop();
            // appears that this isn't happening automatically on app close
			// this causes trouble when the main app is attempting to restart
			// the Q app: it tells the existing Q to exit, then waits for it
			// to exit before launching a new one.  But because the icon lingers on
			// the desktop, the system doesn't seem to think the app has actually
			// closed.  This tells Windows to get rid of it earlier.
			_notifyIcon.Visible = false;
			_notifyIcon.Dispose();

			Application.Exit();
        }

        public void PlaceOrder()
        {
            // Hands the order to the main client; for an OrderID of 42 the arguments are "-g:42".
            LaunchMainApplication("-g:" + OrderManager.Instance.Order.OrderID);
        }

        /// <summary>
        /// Nothing changes unless the user answers Yes. Otherwise the item at the grid's row index
        /// is removed from the shipment, the order is written back to the permanent file, and the
        /// queue is reloaded from that file and redrawn.
        /// </summary>
        public void RemoveShipmentItem(int index)
        {
            DialogResult result = MessageBox.Show(
                CancelConfirmation,
                CancelConfirmationTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                IShipment shipment =
                    OrderManager.Instance.Shipment;
                IShipmentItem item =
                    OrderManager.Instance.GetShipmentItem(index);

                shipment.RemoveShipmentItem(item);

                OrderManager.Instance.SaveToPermanentFile(true);

                RefreshQueue();
            }
        }

        public void EditShipmentItem(int index)
        {
            // For order 42 and row 3 this passes "-g:42 -e:3"; PreviewShipmentItem sends "-p:3" in
            // place of "-e:3".
            LaunchMainApplication(
                "-g:" + OrderManager.Instance.Order.OrderID
                + " -e:" + index);
        }

        public void PreviewShipmentItem(int index)
        {
            LaunchMainApplication(
                "-g:" + OrderManager.Instance.Order.OrderID
                + " -p:" + index);
        }

		/// <summary>
		/// Raised on the watcher's thread, the first time right after Start, before LoadQueue has
		/// made the window: handled on this component's thread, whose message loop runs after it.
		/// </summary>
		private void _connectionWatcher_ConnectionStateChanged(object sender,
			ConnStateEventArgs e)
		{
			_uiThread.Post(new SendOrPostCallback(ConnectionStateChanged), e);
		}

		private void ConnectionStateChanged(object state)
		{
			// Any state other than Connected counts as offline. Repeated reports of the same state
			// are ignored, so a balloon appears only on a real change.
			ConnStateEventArgs e = (ConnStateEventArgs)state;
			bool online = (e.State == ConnectionState.Connected);
			if (_online != online)
			{
				_online = online;
				// A hidden form is not refreshed; its next Activated event refreshes it.
				if (this._queueForm.Visible)
					RefreshQueue();

				if (_online)
					_notifyIcon.ShowBalloon(
						NotifyIcon.EBalloonIcon.Info,
						OnlineBaloonMessage, ApplicationTitle, 0);
				else
					_notifyIcon.ShowBalloon(
						NotifyIcon.EBalloonIcon.Info,
						OfflineBaloonMessage, ApplicationTitle, 0);
			}
		}


		private void _contextMenu_Open_Clicked(object sender, EventArgs e)
		{
            ShowQueue();
		}


		private void _contextMenu_Exit_Clicked(object sender, EventArgs e)
		{
            Exit();
		}

		/// <summary>
		/// Double-clicking the icon behaves exactly like the Open menu item.
		/// </summary>
		private void _notifyIcon_DoubleClick(object sender, System.EventArgs e)
		{
			_contextMenu_Open_Clicked(sender, e);
		}

		private void _form_Activated(object sender, EventArgs e)
		{
			RefreshQueue();
		}

		/// <summary>
		/// Reached for a close that Exit did not start. The form lets such a close through only
		/// when its queue was empty at the last refresh (or after ForceClose); otherwise it cancels
		/// and hides. Closing an empty queue window therefore shuts the whole application down.
		/// </summary>
		private void _form_Closed(object sender, EventArgs e)
		{
            if (!_exiting)
            {
                _queueForm = null;
                Exit();
            }
		}

		private void _notifyIcon_BalloonClick(object sender)
		{
			ShowQueue();
		}

		/// <summary>
		/// Rereads the permanent file on every refresh, so the form shows whatever is currently
		/// saved there. The hover text receives the online or offline string as {0} and the grid's
		/// row count as {1}.
		/// </summary>
		private void RefreshQueue()
		{
            // queueXML
            if (OrderManager.Instance.PersistedOrderExists)
            {
                OrderManager.Instance.LoadFromPermanentFile();
                OrderManager.Instance.Order.RefreshEstimatedPricing();
            }

			_queueForm.RefreshQueue();

			string onoff = (_online ? OnlineStatus : OfflineStatus);
            _notifyIcon.Text = string.Format(
                HoverTextTemplate, onoff, _queueForm.ItemCount.ToString());
		}


        /// <summary>
        /// The main executable is looked up in the folder of this assembly. Its name comes from the
        /// "MainClientExecutable" setting, or "FPKMain.exe" if the setting is absent. Any failure
        /// to resolve the path or start the process is shown in an error box and does not
        /// propagate.
        /// </summary>
        private void LaunchMainApplication(string args)
        {
            try
            {
                // CodeBase is a file URI, so LocalPath is taken to get a filesystem path.
                Uri queueUri = new Uri(Assembly.GetExecutingAssembly().CodeBase);
                string mainProgram = Path.Combine(
                    Path.GetDirectoryName(queueUri.LocalPath),
                    AppSettings.GetAppSetting(
                    "MainClientExecutable", "FPKMain.exe"));

                Process p = new Process();
                p.StartInfo = new ProcessStartInfo(mainProgram, args);
                p.Start();
            }
            catch (Exception e)
            {
				MessageBoxUtility.ShowError(e.Message);
            }
        }
	}
}
