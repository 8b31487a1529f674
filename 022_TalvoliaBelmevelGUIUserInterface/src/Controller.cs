using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.GUI.AppUpdate;
using Talvolia.Belmevel.GUI.CommercialConfiguration;
using Talvolia.Belmevel.GUI.Controls;
using Talvolia.Belmevel.GUI.SingleInstanceFramework;
using Talvolia.Belmevel.GUI.UserInterface.OrderFlow;
using Talvolia.Belmevel.GUI.UserInterface.ThankYou;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// Controller class for the Navigator application.
	/// </summary>
	public class Controller : ApplicationContext
	{
		#region Singleton
		/// <summary>
		/// Created eagerly when the type is first touched, so every static member and Instance
		/// share this one controller.
		/// </summary>
		private static Controller _instance = new Controller();

		private Controller()
		{
		}

		public static Controller Instance
		{
			get
			{
				return _instance;
			}
		}
		#endregion

		#region WIN32 GetProcAddress
		[DllImport("user32.dll")]
		private static extern int RegisterWindowMessage(string messageIdentifier);
		[DllImport("user32.dll", SetLastError=true)]
		static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string className, string windowName);
		#endregion

		#region Constants
		/// <summary>
		/// Must match the tray window's title exactly, because FindWindow below locates that window
		/// by title alone.
		/// </summary>
		const string SYSTRAY_WINDOW_TITLE = "File, Print PriraVik Evnezo's (SM) Print Jobs";
		const string PRODUCT_CODE = "{EBA09A1B-8D0A-4D65-BF5F-96186DAA6628}";
		const string REMOVE_MESSAGE = "Are you sure you want to remove this print job?";
		const string REMOVE_LAST_MESSAGE = "Are you sure you want to remove this print job and cancel the order? \nThis will close the File, Print Northwind application.";
		#endregion

		#region Private Variables
		GUIStartupArguments _startupArgs;
		/// <summary>
		/// Stays null until the async time fetch succeeds, and ApplyTimeSynchronization does
		/// nothing while it is null.
		/// </summary>
		ISyncTimes _syncTimes = null;			// seed times used to for synchronization
		/// <summary>
		/// Reset to the local clock whenever sync times arrive, so elapsed local time can be added
		/// to the branch time.
		/// </summary>
		DateTime _myTime = DateTime.Now;		// time when we pricer was sycnhronized
		int _shipmentItemIndex;
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _activeState;
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _optionsState = new OrderFlowOptionsState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _previewState = new OrderFlowPreviewState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _shutdownState = new ShutdownState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _deliveryState = new OrderFlowDeliveryState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _completionState = new OrderFlowCompletionState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _thankYouState = new OrderFlowThankYouState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _standaloneOptionsState = new StandaloneOptionsState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _standalonePreviewState = new StandalonePreviewState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _sysTrayOptionsState = new SysTrayOptionsState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _sysTrayPreviewState = new SysTrayPreviewState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _sysTrayDeliveryState = new SysTrayDeliveryState();
		Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State _commercialConfigurationState = new CommercialConfigurationState();
		#endregion

		#region Public Properties
		/// <summary>
		/// True if we have an order already.  False if there isn't already one existing.
		/// Only used in Private install
		/// </summary>
		public bool OrderExists 
		{
			get
			{
				bool exists = false;
				if (ConfigurationSettings.IsPrivateInstall)
				{
					exists = OrderManager.Instance.PersistedOrderExists;
				}
				return exists;
			}
		}
		
		#endregion

		#region Static Methods
		/// <summary>
		/// Determines whether an order may be created: always in a private install, otherwise only when connected.
		/// </summary>
		public static bool CheckAllowCreateOrder()
		{
			if (ConfigurationSettings.IsPrivateInstall)
			{
				return true;
			}
			return GUIConnection.Instance.NetworkConnected;
		}

		/// <summary>
		/// Show message that this feature is available online only
		/// </summary>
		public static void ShowMustBeOnlineMessage() 
		{
			Controller.ShowMustBeOnlineMessage(null);
		}

		/// <summary>
		/// Show message that this feature is available online only
		/// </summary>
		/// <param name="owner">The owner window of the message, or null.</param>
		public static void ShowMustBeOnlineMessage(IWin32Window owner) 
		{
			string message = Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("PUBLIC_MODE_EXECUTION");

			if (owner != null)
			{
				MessageBoxUtility.ShowError(owner,message);
			}
			else
			{
				MessageBoxUtility.ShowError(message);
			}
		}
		
		#endregion

		#region Public Methods
		/// <summary>
		/// Initialize Navigator and run it using the specified command line arguemnts.
		/// </summary>
		/// <param name="args">The command line arguments to use when initializing Navigator.</param>
		public void Run(string[] args)
		{
			// The steps before Application.Run are kept in this order: arguments must be parsed
			// before InitializeUsingArguments reads _startupArgs.
			this.InitializeJaws();

			InitializeDiagnostics();

			this.InitializeStartupArgs(args);

			this.InitializeUserConfigurations();

			// Checked before any argument handling, so a public install that is offline shows a
			// message and never starts a message loop.
			bool canCreateOrder = CheckAllowCreateOrder();

			//Do this check first
			if (canCreateOrder)
			{
				bool initialized = this.InitializeUsingArguments();
			
				if (initialized)
				{
					// Blocks here until the application context exits; only reached when some
					// startup mode was recognized.
					Application.Run(this);
				}
			}
			//Must be online message
			else
			{
				ShowMustBeOnlineMessage();
			}
			Diagnostics.StopTraceLogFile();
		}

		private void InitializeUserConfigurations()
		{
			CommercialConfigurationController.Instance.Open();
		}

		/// <summary>
		/// Initializes Jaws functionality
		/// </summary>
		public void InitializeJaws()
		{
			JAWSRip jaws = JAWSRip.GetJaws();
			jaws.OutputColor();
		}

		/// <summary>
		/// Make sure diagnostics mode is ok
		/// </summary>
		private void InitializeDiagnostics()
		{
			if (Diagnostics.InDiagnosticMode)
			{
				Diagnostics.DefaultInstance.StartTraceLogFile();
			}
		}

		/// <summary>
		/// Initialize the startup arguments using the arguments supplied at runtime.
		/// </summary>
		/// <param name="args">The arguments used to start the program.</param>
		private void InitializeStartupArgs(string[] args)
		{
			StringCollection arguments = new StringCollection();
			arguments.AddRange(args);
			_startupArgs = new GUIStartupArguments(arguments);
		}

		/// <summary>
		/// Initialize Navigator using only the arguments provided to the program at runtime.
		/// </summary>
		public bool InitializeUsingArguments()
		{
			bool instantiated = true;
			bool useSplashScreen = true;
			
			try
			{
				// Branches are tried in this order: a file path wins over edit, then preview, then
				// delivery by order key, then commercial configuration.
				if (_startupArgs.KDFFilePath != null && _startupArgs.KDFFilePath.Trim() != string.Empty)
				{
					this.StartOrderFlow();
				}
				else if (_startupArgs.EditIndex != -1 && _startupArgs.OrderKey != string.Empty)
				{
					// EditIndex and PreviewIndex use -1 for "not given", and both also need a
					// non-empty order key.
					this._shipmentItemIndex = _startupArgs.EditIndex;
					this.ActivateState(_sysTrayOptionsState);
				}
				else if (_startupArgs.PreviewIndex != -1 && _startupArgs.OrderKey != string.Empty)
				{
					this._shipmentItemIndex = _startupArgs.PreviewIndex;
					this.ActivateState(_sysTrayPreviewState);
				}
				else if (_startupArgs.OrderKey != string.Empty)
				{
					this.ActivateState(_sysTrayDeliveryState);
				}
				// Note: In general, Commercial Configuration can be only run under the online
				//       model, while everything else is run in both modes. Any exceptions to this
				//       rule will need to be dealt with if (and when) they arise.
				else if (_startupArgs.CommercialConfiguration)
				{
					this.ActivateState(_commercialConfigurationState);
					// Commercial configuration starts none of the update, time sync or pricing
					// work below.
					useSplashScreen = false;
				}
				else
				{
					// No recognized argument means Run returns without calling Application.Run.
					instantiated = false;
				}
				if (instantiated)
				{
					// Start the tasks that will help determine some settings in the backround 
					// while the splashscreen is being displayed.

					// Async checking for updates
					if (useSplashScreen)
					{
						Updater updater = new Updater();
						updater.UpdateCheckComplete += new UpdateCheckCompleteEventHandler(updater_UpdateCheckComplete);
						// These three calls only start work; their results come back later through
						// the handlers wired here.
						updater.CheckForUpdates(PRODUCT_CODE);


						// Async getting synced times
						SynchronizeTimes syncher = new SynchronizeTimes();
						syncher.TimesSuccessfullyRetrieved += new TimesAsyncCompleteEventHandler(timegetter_TimesSuccessfullyRetrieved);
						// The handler stores the times and applies them to the current order; on
						// failure the order's produce-by date is left unchanged.
						syncher.GetTimes(new SyncTimes());

						//Async getting downloaded pricing
						this._pricer.PriceChangesApplied += new AsyncCompleteEventHandler(this.pricer_PriceChangesApplied);
						this._pricer.SynchronizeOfflinePricing();
					}
				}
			}
			catch(Exception e)
			{
				MessageBoxUtility.ShowWarning(e.Message);
				// Any startup exception is shown as a warning and aborts startup instead of
				// propagating out of Run.
				instantiated = false;
			}
			return instantiated;
		}
	

		public void PricerComplete(object sender, PricerAsyncCompleteEventArgs e)
		{			
			if (e.Exception is MinimumOrderAmountNotMet)
			{
				MessageBoxUtility.ShowWarning(e.Exception.Message);
			}
			else if (e.Exception != null)
			{
				MessageBoxUtility.ShowError(e.Exception.Message);
			}
		}

		/// <summary>
		/// Removes the specifiied shipment item.
		/// </summary>
		/// <param name="index">The index of the shipment item.</param>
		public void RemoveShipmentItem(int index)
		{
			OrderManager manager = OrderManager.Instance;

			// See if this is the last one before removing...
			bool isLast = (manager.ShipmentItems.Count == 1);

			string message = (isLast) ? REMOVE_LAST_MESSAGE : REMOVE_MESSAGE;

			DialogResult confirm = MessageBox.Show(_activeState.Form, message, "Remove Print Job", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (confirm == DialogResult.Yes)
			{
				IShipmentItem shipmentItem = manager.GetShipmentItem(index);
				manager.Shipment.RemoveShipmentItem(shipmentItem);

				// When removing the last print job, save to the permanent file instead
				// of the temporary one.
				if (isLast)
				{
					// An order with its last job removed goes to the permanent file; any other
					// removal goes to the temporary file.
					manager.SaveToPermanentFile();
				}
				else
				{
					manager.SaveToTemporaryFile();
				}
			}
		}

		/// <summary>
		/// Activates the specified state.
		/// </summary>
		/// <param name="state">The state to activate.</param>
		public void ActivateState(Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State state)
		{
			// The new state is activated before the old one is deactivated, so a form stays up
			// during the switch; on the first call there is nothing to deactivate.
			state.Activate(this);
			if (_activeState != null)
			{
				_activeState.Deactivate(this);
			}
			_activeState = state;			
		}

		/// <summary>
		/// Display a warning if they are starting up stand-alone after the 2 minutes have passed
		/// </summary>
		public void DisplayOfflineWarning()
		{
			OfflineDialogPreferences preferences = (OfflineDialogPreferences) UserSettings.Instance.Load(typeof(OfflineDialogPreferences));
			if(!preferences.HideDialog)
			{
				dlgOfflineWarning offlinedialog = new dlgOfflineWarning();
				offlinedialog.ShowDialog(_activeState.Form);
			}
			// The tray is launched whether or not the warning dialog was hidden.
			LaunchSysTray();
		}

		/// <summary>
		/// Save the order page as a file.
		/// </summary>
		public void SaveOrderPage()
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.CheckPathExists = true;
			dlg.AddExtension = true;
			dlg.DefaultExt = "htm";
			dlg.Filter = "HTML files (*.htm)|*.htm";
			dlg.OverwritePrompt = true;
			dlg.Title = "Save Order Summary";
			// Suggested name is a fixed prefix plus the order's GTN; AddExtension appends ".htm".
			dlg.FileName = "BRARANO_" + OrderManager.Instance.Order.GTN;
			DialogResult result = dlg.ShowDialog(_activeState.Form);

			// if the dialog isn't canceled, save the order page.
			if (result == DialogResult.OK)
			{
				StreamWriter writer = null;
				try
				{
					// OpenFile opens the file the user picked; closing the writer in finally also
					// closes that stream.
					writer = new StreamWriter(dlg.OpenFile());
					ThankYouPage thankYou = new ThankYouPage(OrderManager.Instance.Order);
					string html = thankYou.GenerateHTML();
					writer.Write(html);
				}
				catch (Exception)
				{
					// Writing failed. Not much we can do right now.
				}
				finally 
				{
					if (writer != null)
					{
						writer.Close();
					}
				}
			}
		}

		public void PrintOrderPage()
		{
			string tempFolder = System.IO.Path.GetTempPath();
			// GetTempPath already ends with a separator, so the path contains a doubled backslash.
			string tempFileName = tempFolder + "\\" + OrderManager.Instance.Order.OrderID + ".htm";
			StreamWriter writer = null;
			try
			{
				writer = System.IO.File.CreateText(tempFileName);
				ThankYouPage thankYou = new ThankYouPage(OrderManager.Instance.Order);
				string html = thankYou.GenerateHTML();
				writer.Write(html);
				writer.Close();
				// Cleared after closing so the finally block does not close it again; the file
				// must be closed before the shell opens it for printing.
				writer = null;
				Process process = new Process();
				process.StartInfo.FileName = tempFileName;
				process.StartInfo.UseShellExecute = true;
				// The "print" verb asks the program registered for .htm files to print it, so the
				// outcome depends on that handler.
				process.StartInfo.Verb = @"print";
				process.Start();
			}
			catch (Exception)
			{
				// Writing failed. Not much we can do right now.
			}
			finally 
			{
				if (writer != null)
				{
					writer.Close();
				}					
			}
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Starts the wizard based on a KDF file specified on the command line when opening Navigator.
		/// </summary>
		private void StartOrderFlow()
		{
			OrderManager manager = OrderManager.Instance;

			// Create the Order
			manager.CreateOrder();
			
			// Cereate the Document
			IDocument document = new Document();
			// The content comes from the file path given on the command line, and its options come
			// from the same arguments.
			IContent content = document.AddNewContent(_startupArgs.KDFFilePath);
			
			// Create the ShipmentItem
			IShipmentItem shipmentItem = manager.Shipment.AddNewShipmentItem(document);
			
			// Apply the options
			content.Name = _startupArgs.ContentName;
			shipmentItem.NumCopies = _startupArgs.NumCopies;
			document.Collate = _startupArgs.Collate;
			// Activate the first step
			this.ActivateState(_optionsState);
		}

		/// <summary>
		/// True if the network is connected.
		/// </summary>
		public bool NetworkConnected 
		{
			get 
			{
				return GUIConnection.Instance.NetworkConnected;
			}
		}

		/// <summary>
		/// Launch the systray application.
		/// </summary>
		/// <returns>The systray process</returns>
		public Process LaunchSysTray()
		{
			Process proc = null;

			// Only do this is G-Queue is installed.
			if (ConfigurationSettings.IsPrivateInstall)
			{
				Uri codebase = new Uri(Assembly.GetExecutingAssembly().CodeBase);
				FileInfo codebaseFileInfo = new FileInfo(codebase.LocalPath);
				proc = new Process();
				// The queue executable is expected in the same folder as this assembly.
				proc.StartInfo = new ProcessStartInfo(Path.Combine(codebaseFileInfo.Directory.FullName, "Talvolia.Belmevel.GUI.Queue.exe"));
				proc.Start();
			}

			return proc;
		}

		/// <summary>
		/// Launch the systray application and activate it.
		/// </summary>
		public void ShowSysTray()
		{
			//Only do this is G-Queue installed.
			if (ConfigurationSettings.IsPrivateInstall)
			{
				this.LaunchSysTray();
				// The window may not exist yet right after launch, in which case no message is
				// sent.
				IntPtr MainWindow = FindWindow(null, SYSTRAY_WINDOW_TITLE);
				if (MainWindow != IntPtr.Zero) 
				{
					// Both processes register the same message name, so they receive the same
					// message id.
					int _wmMessage = RegisterWindowMessage(QueueMessage.ShowQueue.ToString());
					PostMessage(MainWindow, (uint)_wmMessage, IntPtr.Zero, IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Launch the systray application and activate it.
		/// </summary>
		public void ShowSysTrayInstructions()
		{
			//Only do this is G-Queue installed.
			if (ConfigurationSettings.IsPrivateInstall)
			{
				Process proc = LaunchSysTray();

				// Wait until process is ready... timeout of 8 seconds
				if (proc != null)
				{
					// Waits up to 8000 ms for the new process to be idle so its window can be
					// found; FindWindow still may return zero.
					proc.WaitForInputIdle(8000);
					IntPtr MainWindow = FindWindow(null, SYSTRAY_WINDOW_TITLE);
					// Where WaitForInputIdle returns at once (Mono), the window is looked for until
					// those 8 seconds are up.
					for (int waited = 0; MainWindow == IntPtr.Zero && waited < 8000; waited += 100)
					{
						System.Threading.Thread.Sleep(100);
						MainWindow = FindWindow(null, SYSTRAY_WINDOW_TITLE);
					}
					if (MainWindow != IntPtr.Zero) 
					{
						int _wmMessage = RegisterWindowMessage(QueueMessage.ShowInstructions.ToString());
						PostMessage(MainWindow, (uint)_wmMessage, IntPtr.Zero, IntPtr.Zero);
					}
				}
			}
		}

		private void ApplyTimeSynchronization()
		{
			ApplyTimeSynchronization(OrderManager.Instance.Order);
		}
		
		/// <summary>
		/// Computes and modifies the order's ProduceByDate based on syncronized
		/// times currently stored in this class.
		/// </summary>
		public void ApplyTimeSynchronization(IOrder order)
		{
			// If we have no sync times defined, don't do anything
			if (_syncTimes == null)
			{
				return;
			}

			// Only apply this if the first shipment is a shipment
			if (!(order.Shipments[0] is IShipment))
			{
				return;
			}

			IShipment shipment = order.Shipments[0] as IShipment;

			// Get the time-differential between what our computer thinks the time is 
			// and the value we used to initialize the synchronization
			long diff = Math.Abs(_myTime.Ticks - DateTime.Now.Ticks);
            

			// Apply this difference to the branch time to get the our current time
			DateTime ourTime = _syncTimes.PriraVikBranchTime.AddTicks(diff);

			// Our computed "delivery time"
			DateTime deliveryTime = ourTime.AddHours(4);

            // Our cutoff time for pricing
			DateTime cutoffTime = _syncTimes.PriraVikCutoffTime;

			// This will be the correct cutoff time, but make sure this is not a Friday

            DateTime nextMonday = cutoffTime;

            // If the cutoff is already a Monday it stays unchanged; otherwise it moves forward to
            // the next Monday, keeping the time of day.
            while (nextMonday.DayOfWeek != DayOfWeek.Monday)
            {
            nextMonday = nextMonday.AddDays(1);
            }

			// First handle cutoff time vs. delivery date...
			switch(ourTime.DayOfWeek)
			{
				case DayOfWeek.Monday:
				case DayOfWeek.Tuesday:
				case DayOfWeek.Wednesday:
				case DayOfWeek.Thursday:
					if (deliveryTime > cutoffTime)
					{
						// Monday to Thursday, missing the cutoff moves produce-by one day past the
						// cutoff and marks it as a day late.
						shipment.PriraVikDeliveryMethod.ProduceByDate = cutoffTime.AddDays(1);
						shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					}
					else
					{
						shipment.PriraVikDeliveryMethod.ProduceByDate = cutoffTime;
					}
					break;
				case DayOfWeek.Friday:
					if (deliveryTime > cutoffTime)
					{
                        // On Friday, missing the cutoff moves produce-by to the next Monday rather
                        // than Saturday.
                        shipment.PriraVikDeliveryMethod.ProduceByDate = nextMonday;
						shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					}
					else
					{
						shipment.PriraVikDeliveryMethod.ProduceByDate = cutoffTime;
					}
					break;
				case DayOfWeek.Sunday:
				case DayOfWeek.Saturday:
					// Weekend orders are always marked late and produce on Monday, whatever the
					// cutoff.
					shipment.PriraVikDeliveryMethod.UseDayLateDescription = true;
					shipment.PriraVikDeliveryMethod.ProduceByDate = nextMonday;
					break;
			}
		}

		/// <summary>
		/// Saves the user's MRU files
		/// </summary>
		public void SaveMruData()
		{
			try
			{
				if (ConfigurationSettings.IsPrivateInstall)
				{
					MRUCatalog mru = MRUCatalog.Instance;
					mru.Save();
				}
			}
			catch (Exception)
			{
				// don't worry about any exceptions here.  These should
				// be in diagnostics logs.
			}
		}
		#endregion

		#region Callbacks
		public void PlacingOrder(object sender, EventArgs e)
		{
			try
			{
				ApplyTimeSynchronization();
			}
			catch (Exception ex)
			{
				// Any failure while placing the order is shown to the user and does not stop the
				// placement.
				MessageBoxUtility.ShowError("Failed to apply times syncronization for order being placed:  " + ex.Message);
			}
		}

		private void timegetter_TimesSuccessfullyRetrieved(object sender, TimesAsyncCompleteEventArgs e)
		{
			// Did something bad happen?
			if (e.Exception != null)
			{
				// On a failed fetch earlier sync times, if any, are kept.
				return;
			}
			_syncTimes = e.SyncTimes;
			_myTime = DateTime.Now;
			ApplyTimeSynchronization();
		}

		private void pricer_PriceChangesApplied(object sender, AsyncCompleteEventArgs e)
		{
		}

		private void updater_UpdateCheckComplete(object sender, UpdateCheckCompleteEventArgs e)
		{
			// Raised on a worker thread; the messages belong to the active form's thread, and the
			// updater reads e.ApplyUpdate once this returns, so the call waits for the answer.
			Form owner = _activeState.Form;
			if (owner != null && owner.InvokeRequired)
			{
				owner.Invoke(new UpdateCheckCompleteEventHandler(updater_UpdateCheckComplete), new object[] {sender, e});
				return;
			}
			if (e.UpdateException == null)
			{
				ArrayList messages = e.Messages;
				if (messages != null && messages.Count > 0)
				{
					// A message marked ShouldExit ends the application at once, so later messages
					// and update handling are skipped.
					foreach (UpdateInformationMessage message in messages)
					{
						if (message.ShouldExit)
						{
                            MessageBoxUtility.ShowWarning(_activeState.Form, message.Message);
							Shutdown();
							return;
						}
                        MessageBoxUtility.ShowInformation(_activeState.Form, message.Message);
					}
				}
				if (e.UpdateType == UpdateType.CRITICAL)
				{
				    MessageBoxUtility.ShowInformation(_activeState.Form, Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("CRIT"));
					// A critical update is always applied and the application exits after the
					// notice.
					e.ApplyUpdate = true;
					Shutdown();
					
					return;
				}
				else if (e.UpdateType == UpdateType.OPTIONAL)
				{
					//OPTIONAL is the text Key and OPTIONALHDR is the caption key
					DialogResult result = MessageBox.Show(_activeState.Form, Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("OPTIONAL"), Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("OPTIONALHDR"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						// An optional update is applied only if the user answers Yes.
						e.ApplyUpdate = true;
					}            		
				}
			}
		}

		/// <summary>
		/// Ends the program through the shutdown state, as Cancel then Yes does: the active form
		/// is let close without asking whether to cancel the order.
		/// </summary>
		private void Shutdown()
		{
			if (_activeState.Form != null)
			{
				_activeState.Form.DialogResult = DialogResult.OK;
			}
			ActivateState(ShutdownState);
		}

		/// <summary>
		/// Callback when the NEXT button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Next(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				// The button is disabled before the state runs, so a quick double click cannot run
				// the step twice.
				button.Enabled = false;
			}
			_activeState.Next(this);
		}

		/// <summary>
		/// Callback when the BACK button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Back(object sender, EventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				button.Enabled = false;
			}
			_activeState.Back(this);
		}

		/// <summary>
		/// Callback when the CANCEL button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Cancel(object sender, EventArgs e)
		{
			_activeState.Cancel(this);
		}

		/// <summary>
		/// Callback when the CLOSE button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Close(object sender, EventArgs e)
		{
			_activeState.Close(this);
		}

		/// <summary>
		/// Callback when the EDIT button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Edit(object sender, ShipmentItemEventArgs e)
		{
			_activeState.Edit(this, e.ShipmentItemIndex);
		}

		/// <summary>
		/// Callback when the PREVIEW button is pressed.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The arguments of the event.</param>
		public void Preview(object sender, ShipmentItemEventArgs e)
		{
			_activeState.Preview(this, e.ShipmentItemIndex);
		}
		#endregion

		#region Public Properties

		public string SourceDocumentID
		{
			get 
			{ 
				if (_startupArgs != null)
				{
					return _startupArgs.SourceDocumentID;
				}
				// Before Run has parsed arguments this returns an empty string, not null.
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets or sets the shipment item index for the active state.
		/// </summary>
		public int ShipmentItemIndex
		{
			get { return _shipmentItemIndex; }
			set { _shipmentItemIndex = value; }
		}

		/// <summary>
		/// Gets a reference to the options state for the Order Flow.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State OrderFlowOptionsState
		{
			get { return _optionsState; }
		}

		/// <summary>
		/// Gets a reference to the preview state for the Order Flow.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State OrderFlowPreviewState
		{
			get { return _previewState; }
		}

		/// <summary>
		/// Gets a reference to the shutdown state.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State ShutdownState
		{
			get { return _shutdownState; }
		}

		/// <summary>
		/// Gets a reference to the delivery state for the Order Flow.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State OrderFlowDeliveryState
		{
			get { return _deliveryState; }
		}

		/// <summary>
		/// Gets a reference to the completion state for the Order Flow.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State OrderFlowCompletionState
		{
			get { return _completionState; }
		}

		/// <summary>
		/// Gets a reference to the options state for the Standalone.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State StandaloneOptionsState
		{
			get { return _standaloneOptionsState; }
		}

		/// <summary>
		/// Gets a reference to the preview state for the Standalone.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State StandalonePreviewState
		{
			get { return _standalonePreviewState; }
		}

		/// <summary>
		/// Gets a reference to the options state for the System Tray.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State SysTrayOptionsState
		{
			get { return _sysTrayOptionsState; }
		}

		/// <summary>
		/// Gets a reference to the preview state for the System Tray.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State SysTrayPreviewState
		{
			get { return _sysTrayPreviewState; }
		}

		/// <summary>
		/// Gets a reference to the thank you state for the Order Flow.
		/// </summary>
		public Talvolia.Belmevel.GUI.UserInterface.OrderFlow.State OrderFlowThankYouState
		{
			get { return this._thankYouState; }
		}
		#endregion

		#region Operator Functions

		/// <summary>
		/// Created with the controller singleton; InitializeUsingArguments subscribes to it and
		/// starts offline pricing.
		/// </summary>
		private Pricer _pricer = new Pricer();
		#endregion
	}
}
