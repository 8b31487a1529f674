/*
 * Runs the order workflow as the application's message-loop context. It loads the startup
 * arguments and the saved orders catalog, then shows either a properties form for a new document
 * order or a confirmation form for a suspended order. On the first successful display it starts an
 * update check, a server time sync and an offline pricing sync. _formCount tracks open forms, and
 * each close runs ExitIfReady, which ends the loop once the count reaches zero. The server times,
 * paired with a local clock reading, set the produce-by date on an order's first shipment.
 */
using System;
using System.Collections;
using System.Windows.Forms;


using Talvolia.Belmevel.GUI;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.GUI.AppUpdate;
using Talvolia.Belmevel.GUI.Resources;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Summary description for Controller.
	/// </summary>
	internal class Controller : ApplicationContext
	{
		/// <summary>
		/// Passed to Updater.CheckForUpdates through GetProductCode.
		/// </summary>
		private const string productCode = "{8F156C85-23F2-4F13-89A6-B0B286D1B4CD}";
		

		private GUIStartupArguments _startupArgs;

		/// <summary>
		/// ShowOrderForm, ShowOrderConfirmation and FinalizeOrder raise this, while dlg_Closed and
		/// FinalizeOrder's finally block lower it; at zero or below, IsReadyToExit becomes true.
		/// </summary>
		private int _formCount = 0;
		private OrdersCatalog _ordersCatalog = null;
		private ISyncTimes _syncTimes = null;
		/// <summary>
		/// Local clock reading taken when server times last arrived; ApplyTimesSynchronization adds
		/// the time elapsed since then to the server branch time.
		/// </summary>
		private DateTime _myTime = DateTime.Now;
		/// <summary>
		/// Ensures ShowOrder starts the update check, time sync and pricing sync only once.
		/// </summary>
		private bool _initialFormShown= false;


		private frmDocProperties _frmDocProps = null;
		private frmOrderConfirm _frmOrderConf = null;
		private dlgStatus _frmStatusDialog = new dlgStatus();


		#region CTOR
			/// <summary>
			/// Only loads state; no form appears until a caller invokes ShowOrder.
			/// </summary>
			internal Controller(GUIStartupArguments startupArgs)
			{
				if(startupArgs == null)
				{
					throw new ArgumentNullException("startupArgs");
				}
				Load(startupArgs);
			}
		#endregion


		#region createNewOrder
		/// <summary>
		/// Creates a new IOrder with all of the parameters 
		/// specified by the supplied GUIStartupArguments object.
		/// </summary>
		/// <param name="startupArgs">An instance of GUIStartupArguments which 
		/// defaults all the new IOrder object's defaults.</param>
		/// <returns>An instance of an IOrder object</returns>
		private IOrder CreateNewOrder(GUIStartupArguments startupArgs)
		{
			if(startupArgs == null)
			{
				throw new ArgumentNullException("startupArgs");
			}

			// Builds a document holding one content from the file path, and an order with one
			// shipment whose single item refers to that document.
			IDocument doc = new Document();
			IContent content = doc.AddNewContent(startupArgs.KDFFilePath);
			IOrder order = new Order();
			IShipment shipment = order.AddNewShipment();
			IShipmentItem shipmentItem = shipment.AddNewShipmentItem(doc);

			content.Name = startupArgs.ContentName;
			shipmentItem.NumCopies = startupArgs.NumCopies;

			doc.Collate = startupArgs.Collate;
			return order;
		}
		#endregion


		#region showOrderForm
		/// <summary>
		/// Show the appropriate form for this type of Order.  
		/// </summary>
		private void ShowOrderForm()
		{
			// The properties form is built once and reused; later calls only show it again if it
			// is hidden.
			if(_frmDocProps == null)
			{
				IOrder order = CreateNewOrder(_startupArgs);

				_frmDocProps = new frmDocProperties(order);

				_frmDocProps.OKClicked += new EventHandler(dlg_OKClicked);
				_frmDocProps.Closed += new EventHandler(dlg_Closed);
				_frmDocProps.Closing += new System.ComponentModel.CancelEventHandler(dlg_Closing);

				_frmDocProps.PricerComplete += new PricerAsyncCompleteEventHandler(docPropertiesForm_PricerComplete);
			}
				if(!_frmDocProps.Visible)
				{
					_frmDocProps.Show();
					// The count rises only when the form is actually shown, so each Show pairs
					// with one Closed decrement.
					_formCount++;
				}
		}
		#endregion


		/// <summary>
		/// Closed handler shared by the properties, confirmation and thank-you forms.
		/// </summary>
		private void dlg_Closed(object sender, EventArgs e)
		{	
			_formCount --;

			ExitIfReady();
		}


		/// <summary>
		/// Takes the arguments of another launch: with the properties form visible, the new copies
		/// go into it; otherwise Load replaces the current arguments without showing anything, so
		/// ShowOrder must follow.
		/// </summary>
		internal void ReceiveDuplicate(GUIStartupArguments startupArgs)
		{
			if(startupArgs == null)
			{
				throw new ArgumentNullException("startupArgs");
			}

			if(_frmDocProps != null && _frmDocProps.Visible)
			{
				_frmDocProps.Activate();

				_frmDocProps.HandleCopiesAdded(startupArgs.NumCopies);
			}
			else
			{
				Load(startupArgs);
			}
		}
		

		#region Load
		private void Load()
		{
			Load(_startupArgs);
		}


		private void Load(GUIStartupArguments startupArgs)
		{
			if(startupArgs == null)
			{
				throw new ArgumentNullException("startupArgs");
			}

			// ShowOrder and ShowOrderForm read this stored copy.
			_startupArgs = startupArgs;

			AppDomain appDomain = AppDomain.CurrentDomain;
			appDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

			// Rebuilt from the permanent file on each Load, so orders saved while offline can be
			// found by OrderKey.
			_ordersCatalog = new OrdersCatalog();
			_ordersCatalog.LoadFromPermanentFile();
			// Reading Instance creates the shared catalog, which dlg_Closing later saves.
			MRUCatalog mru = MRUCatalog.Instance; //initialize
		}
		#endregion

		#region ShowDocumentPropertiesForm
		public void ShowOrder()
		{
			try
			{
				// A file path takes precedence over an order key; a path of only whitespace falls
				// through to the key.
				if(_startupArgs.KDFFilePath != null && _startupArgs.KDFFilePath.Trim() != string.Empty)
				{	//user has selected a document via the prefuse dialog
					ShowOrderForm();
				}
				else if(_startupArgs.OrderKey != string.Empty)
				{	//user has chosen to place a previously suspended order.
					IOrder order = _ordersCatalog[_startupArgs.OrderKey];

					if(order != null)
					{
						ShowOrderConfirmation(order);
					}
					else
					{	
						MessageBoxUtility.ShowError(string.Format(MessagesText.GetText("IOK"), _startupArgs.OrderKey));

						// After the error the application ends unless other forms are still open.
						ExitIfReady();

						return;
					}
				}
				else
				{	
					// Caught below, shown to the user, then followed by the exit check.
					throw new Exception(this.GetType ().Name + " unable to determine current order or document for which to present interface.");
				}

				// The flag is read and set in one step, so only the first call that gets this far
				// starts the background work; the not-found return and the throw above skip it.
				bool isInitialFormShown = !(_initialFormShown);
				_initialFormShown = true;
				if(isInitialFormShown)
				{
					Updater updater = new Updater();
					updater.UpdateCheckComplete += new UpdateCheckCompleteEventHandler(updater_UpdateCheckComplete);

					updater.CheckForUpdates (GetProductCode ());

					SynchronizeTimes timegetter = new SynchronizeTimes();
					timegetter.TimesSuccessfullyRetrieved += new TimesAsyncCompleteEventHandler(timegetter_TimesSuccessfullyRetrieved);
					timegetter.GetTimes(new SyncTimes());


					Pricer pricer = new Talvolia.Belmevel.BO.Classes.Pricer();
					pricer.PriceChangesApplied += new AsyncCompleteEventHandler(getOfflinePrices_PriceChangesApplied);
					pricer.SynchronizeOfflinePricing();
				}
			}
			catch(Exception e)
			{
				// Also covers failures while starting the background operations.
				MessageBoxUtility.ShowError(e.Message);
				ExitIfReady();
			}
		}
		#endregion

		/// <summary>
		/// Left empty so that closing MainForm does not end the thread by itself; exiting goes only
		/// through ProcessReadyToExit.
		/// </summary>
		protected override void OnMainFormClosed (object sender, EventArgs e)
		{
		
		}
		
		/// <summary>
		/// Saves the MRU list each time a form closes; errors are swallowed so the close is never
		/// cancelled.
		/// </summary>
		private void dlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{	// we won't cancel the splash screen closing even if there is an error
			try
			{  
				MRUCatalog mru = MRUCatalog.Instance;
				mru.Save();
			}
			catch(Exception)
			{ }
		}

		/// <summary>
		/// Displays the OrderConfirm form.
		/// </summary>
		/// <param name="order"></param>
		private void ShowOrderConfirmation(IOrder order)
		{
			// Each call creates a new confirmation form and overwrites the field.
			_frmOrderConf = new frmOrderConfirm(order);

			_frmOrderConf.Closed += new EventHandler(dlg_Closed);
			_frmOrderConf.Closing += new System.ComponentModel.CancelEventHandler(dlg_Closing);

			_frmOrderConf.PlaceOrderPressed += new EventHandler(dlg_PlaceOrderPressed);
			_frmOrderConf.OrderPlaced += new EventHandler(dlg_OrderPlaced);

			_frmOrderConf.Show();
			_formCount++;
		}

		private void orders_OrderReadyForPlacing(object sender, OrderEventArgs args)
		{
			ShowOrderConfirmation(args.Order);
		}

		public bool IsReadyToExit
		{
			get
			{
				// Uses at-or-below-zero rather than equality, so any count under one allows exit.
				return _formCount <= 0;
			}
		}

		#region NetworkConnected
		private bool NetworkConnected
		{
			get
			{
				return GUIConnection.SharedInstance.NetworkConnected;
			}
		}
		#endregion

		private void ProcessReadyToExit()
		{
			// Mono posts the quit to the window of the running loop's main form, or without one to the
			// main thread's loop: a window made on this thread takes it to this thread's own loop.
			// Application.ExitThread posts it also from a modal dialog's loop (an order reported
			// placed while the wait dialog shows), where the context's own ExitThread posts none.
			using(Form quitWindow = new Form())
			{
				// Reading Handle forces the native window to be created now, on this thread.
				IntPtr handle = quitWindow.Handle;
				// Makes the quit target this window; when the using block disposes it, the empty
				// OnMainFormClosed override adds nothing further.
				MainForm = quitWindow;
				Application.ExitThread();
				this.ExitThread();
			}
		}

		private void ExitIfReady()
		{
			if (IsReadyToExit)
			{
				ProcessReadyToExit();
			}
		}

		/// <summary>
		/// Pricing errors are shown and the properties form stays open. A total under 1 raises a
		/// warning and also keeps it open. Otherwise the confirmation form opens before the
		/// properties form closes, so the count goes 1→2→1 and the exit check below does not end
		/// the application.
		/// </summary>
		private void docPropertiesForm_PricerComplete(object sender, PricerAsyncCompleteEventArgs e)
		{
			try
			{
				if(e.Exception != null)
				{
					MessageBoxUtility.ShowError(e.Exception.Message);
				}
				else
				{
					// Only the first shipment's total is checked: 0.99 is rejected, 1.00 passes.
					Shipment shipment = e.Order.Shipments[0] as Shipment;
					if(shipment.TotalPrice < 1)
					{
						throw new PriceCannotBeUnderADollar();
					}

					ShowOrderConfirmation(e.Order);

					if(_frmDocProps != null)
					{
						_frmDocProps.Close();
					}
					
					ExitIfReady();
				}
			}
			catch(PriceCannotBeUnderADollar dollar)
			{
				MessageBoxUtility.ShowWarning(dollar.Message);
			}
		}
		




		/// <summary>
		/// When offline, the order is saved to the catalog file for later placing and the form
		/// closes. When online, times are applied and pricing starts, and its result arrives in
		/// docPropertiesForm_PricerComplete.
		/// </summary>
		private void dlg_OKClicked(object sender, EventArgs e)
		{
			try
			{
				if(sender is frmDocProperties)
				{
					frmDocProperties ctrl = sender as frmDocProperties;
					IOrder order = ctrl.Order;
					if(!NetworkConnected)
					{
						_ordersCatalog.SaveToPermanentFile((Order)order);

						MessageBoxUtility.ShowInformation (ctrl, MessagesText.GetText ("ORDER_SAVED"));

						LaunchSysTrayApp ();
						ctrl.Close();
					}
					else
					{
						ApplyTimesSynchronization (order);

						(sender as frmDocProperties).PriceOrderTemp();
					}
				}
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowError(ex.Message);
			}
		}

		/// <summary>
		/// Starts the queue program from this assembly's folder, but only for private installs.
		/// </summary>
		private void LaunchSysTrayApp ()
		{
			if(!ConfigurationSettings.IsPrivateInstall)
			{
				return;
			}

			System.Diagnostics.Process process = new System.Diagnostics.Process();
			// CodeBase is a URI, so it is turned into a local path before taking the folder.
			System.IO.FileInfo asmblyDir = new System.IO.FileInfo(new Uri(GetType ().Assembly.CodeBase).LocalPath);
			process.StartInfo.FileName = System.IO.Path.Combine(asmblyDir.Directory.FullName, "Talvolia.Belmevel.GUI.Queue.exe");
			process.Start();		
		}
		

		/// <summary>
		/// Returns an empty string until arguments have been loaded.
		/// </summary>
		public string SourceDocumentID
		{
			get
			{
				if(_startupArgs != null)
				{
					return _startupArgs.SourceDocumentID;
				}
				return (string.Empty);
			}
		}

		/// <summary>
		/// Recomputes the produce-by date just before placing, since time has passed since the form
		/// opened; errors are shown but not rethrown.
		/// </summary>
		private void dlg_PlaceOrderPressed(object sender, EventArgs e)
		{
			try
			{
				frmOrderConfirm formOrderConfirm = sender as frmOrderConfirm;
				
				if(formOrderConfirm != null)
				{
					IOrder order = formOrderConfirm.Order;
					if( order != null )
					{
						ApplyTimesSynchronization (order);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowError("Failed to apply times syncronization for order being placed:  "+ex.Message);
			}
		}

		/// <summary>
		/// The count is raised first so closing the confirmation form cannot reach zero before the
		/// thank-you dialog opens. Trace: 1 → 2, close → 1, +1 → 2, the dialog's close → 1, finally
		/// → 0, then exit.
		/// </summary>
		private void FinalizeOrder(IOrder order)
		{
			_formCount++;
			try
			{
				if(_frmOrderConf != null && _frmOrderConf.Visible)
				{
					_frmOrderConf.Close();
					_frmOrderConf = null;
				}

				// The placed order is removed from the suspended-orders catalog.
				_ordersCatalog.DeleteOrder(order.OrderID);

				LaunchSysTrayApp ();

				dlgThankYou thankYouDlg = new dlgThankYou(order);
				thankYouDlg.Closed += new EventHandler(dlg_Closed);
				_formCount++;
				// ShowDialog blocks until the dialog closes, so the finally block runs after it is
				// gone.
				thankYouDlg.ShowDialog();
			}
			catch(Exception ex)
			{
				MessageBoxUtility.ShowError(ex.Message);
			}
			finally
			{
				_formCount --;
				ExitIfReady();
			}
		}

		private void dlg_OrderPlaced(object sender, EventArgs e)
		{
			FinalizeOrder((sender as frmOrderConfirm).Order);
		}

		/// <summary>
		/// Logs through the exception manager, then tells the user; the log file name fills the
		/// message template.
		/// </summary>
		private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Belmevel.Exceptions.ExceptionManager exMgr = new Belmevel.Exceptions.ExceptionManager ();
			exMgr.HandleException(e.ExceptionObject as Exception);

			MessageBoxUtility.ShowError(string.Format(MessagesText.GetText("UNK"), @"error.log"));
		}

		private void timegetter_TimesSuccessfullyRetrieved (object sender, TimesAsyncCompleteEventArgs e)
		{
			// A failed retrieval keeps the earlier times, if any; without them
			// ApplyTimesSynchronization does nothing.
			if(e.Exception != null)
				return;
			//Got the goods, let's do the work.
			_syncTimes = e.SyncTimes;
			_myTime = DateTime.Now;

			if(_frmOrderConf != null)
			{
				ApplyTimesSynchronization(_frmOrderConf.Order);
			}
			if(_frmDocProps != null)
			{
				ApplyTimesSynchronization(_frmDocProps.Order);
			}
		}

		/// <summary>
		/// Sets ProduceByDate, and for late orders UseDayLateDescription, on the order's first
		/// shipment from server cutoff and branch times.
		/// </summary>
		private void ApplyTimesSynchronization (IOrder order)
		{
			if(_syncTimes == null) //No Network, GUI should prevent this from getting called, though...
				return;

			IShipment shipment = order.Shipments[0] as IShipment; //We're not supporting V1 multipe shipments.
			if(shipment == null)
				return;

			// Local time elapsed since the times arrived: retrieved at 10:00 local and now 10:30
			// gives 30 minutes, added to the branch time.
			TimeSpan timeDelta = new TimeSpan(System.Math.Abs(_myTime.Ticks - DateTime.Now.Ticks));

			DateTime orderTime = _syncTimes.PriraVikBranchTime.AddTicks (timeDelta.Ticks);

			// The working cutoff is two hours before the server cutoff, and the guarantee is four
			// hours after that: a server cutoff of 17:00 gives a cutoff of 15:00 and a guarantee
			// of 19:00.
			DateTime cutoffTime = _syncTimes.PriraVikCutoffTime.AddHours(-2);

			//PriraVik guarantees a 4 hours turnaround,  therefore, formatting to always show the guarantee first.
			DateTime guarTime = cutoffTime.AddHours(4); //PriraVik Guarantee
			// Moves day by day to the first Monday on or after the guarantee's date, keeping its
			// time of day: Friday 19:00 becomes Monday 19:00, and a Monday stays unchanged.
			DateTime cutoffMonday = new DateTime(guarTime.Ticks);
			while(cutoffMonday.DayOfWeek != DayOfWeek.Monday)
				cutoffMonday = cutoffMonday.AddDays(1);

			// The weekday of the estimated branch order time picks the rule.
			switch(orderTime.DayOfWeek)
			{
				case DayOfWeek.Monday:	//Next Day
				case DayOfWeek.Tuesday:
				case DayOfWeek.Wednesday:
				case DayOfWeek.Thursday:
					if(orderTime > cutoffTime) //after cutoff, give next produce day
					{
						// Monday to Thursday, past the cutoff, the date becomes one day after the
						// guarantee and the late wording is flagged.
						shipment.PriraVikDeliveryMethod.ProduceByDate = guarTime.AddDays(1.0);
						shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					}
					else
					{
						shipment.PriraVikDeliveryMethod.ProduceByDate = guarTime;
					}
					break;
				case DayOfWeek.Friday:		//2nd Business Day
					if(orderTime > cutoffTime) //after cutoff, give next produce day
					{
						// On a Friday past the cutoff, the date rolls to the Monday.
						shipment.PriraVikDeliveryMethod.ProduceByDate = cutoffMonday;
						shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					}
					else
					{
						shipment.PriraVikDeliveryMethod.ProduceByDate = guarTime;
					}
					break;
				case DayOfWeek.Saturday:	//Monday
				case DayOfWeek.Sunday:
					// Weekend orders always get the Monday date, whatever the cutoff.
					shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					shipment.PriraVikDeliveryMethod.ProduceByDate = cutoffMonday;
					break;
			}
		}

		private void getOfflinePrices_PriceChangesApplied(object sender, AsyncCompleteEventArgs e)
		{
		}

		private void updater_UpdateCheckComplete(object sender, UpdateCheckCompleteEventArgs e)
		{
			// Message boxes are owned by the properties form when it exists, otherwise by the
			// confirmation form.
			Form form = (_frmDocProps == null) ? _frmOrderConf as Form : _frmDocProps as Form;
			if(e.UpdateException == null)
			{
				ArrayList messages = e.Messages;
				if(messages != null && messages.Count > 0)
				{	//Parse subject to prefix
					foreach(UpdateInformationMessage message in messages)
					{
						// A message flagged ShouldExit warns and exits at once, skipping the
						// remaining messages and the update-type handling.
						if(message.ShouldExit)
						{
							MessageBoxUtility.ShowWarning(form, message.Message);
							Application.Exit();
							return;
						}
						else
						{
							MessageBoxUtility.ShowInformation(form,  message.Message);
						}
					}
				}

				// A critical update is always marked for applying before exit; an optional one
				// only if the user answers Yes. An update error skips all of this.
				if(e.UpdateType == UpdateType.CRITICAL)
				{
					MessageBoxUtility.ShowInformation(form, MessagesText.GetText("CRIT"));
					e.ApplyUpdate = true;
					Application.Exit();
					return;
				}
				else if(e.UpdateType == UpdateType.OPTIONAL)
				{
					DialogResult response = MessageBox.Show(form, MessagesText.GetText("OPTIONAL"), MessagesText.GetText("OPTIONALHDR"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(response == DialogResult.Yes)
					{
						e.ApplyUpdate = true;
					}
				}
			}
		}
		
		private string GetProductCode()
		{
			return productCode;
		}



      
        #region CheckAllowCreateOrder
        /// <summary>
        /// Do network pings if necessary to check if an order can be created.
        /// </summary>
        public static bool CheckAllowCreateOrder()
        {
        	// Private installs need no network check.
        	if(ConfigurationSettings.IsPrivateInstall)
			{
				return true;
			}

            // CHECK NETWORK CONNECTION
        	return GUIConnection.SharedInstance.NetworkConnected;

        }
        #endregion


		#region ShowMustBeOnlineMessage

        /// <summary>
        /// Shows a message box indicating that the application is public and hence all execution requires a network ping
        /// </summary>
        public static void ShowMustBeOnlineMessage()
        {
            ShowMustBeOnlineMessage(null);
        }


        /// <summary>
        /// Shows a message box indicating that the application is public and hence all execution requires a network ping
        /// </summary>
        /// <param name="owner">The owner of the message box</param>
        public static void ShowMustBeOnlineMessage(IWin32Window owner)
        {
            string message = MessagesText.GetText("PUBLIC_MODE_EXECUTION");
			
            // With a null owner the message box has no owner window.
            if (owner != null)
                MessageBoxUtility.ShowError(owner, message);
            else
                MessageBoxUtility.ShowError(message);
        }
        #endregion

	}
}
