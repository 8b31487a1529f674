using System;
using AgentWrapper;

namespace Talvolia.Belmevel.GUI.AppUpdate
{

	#region UpdateType

	// Indicates the type of update available, if any, for the product
	public enum UpdateType
	{
		CRITICAL, OPTIONAL, UNKNOWN, INFO_MESSAGE
	}

	#endregion UpdateType

	#region UpdateCheckCompleteEventArgs

	// Arguments class to use for passing update check results to the subscribers of the UpdateCheckComplete event
	public class UpdateCheckCompleteEventArgs : EventArgs
	{
		public UpdateCheckCompleteEventArgs()
		{
		}

		// The type of update available, if any
		public UpdateType UpdateType = UpdateType.UNKNOWN;

		// Use this member to return any exception encountered when checking for an update
		public Exception UpdateException = null;

		// If an update is available, the ArrayList of messages associated with the update. These should be displayed to the user. 
		public System.Collections.ArrayList Messages;

		// Set this value to true in the UpdateCheckComplete event handler to apply an available update
		public bool ApplyUpdate = false;

	}

	#endregion UpdateCheckCompleteEventArgs

	#region UpdateCheckCompleteEventHandler

	// The delegate required for the UpdateCheckComplete event
	public delegate void UpdateCheckCompleteEventHandler(object sender, UpdateCheckCompleteEventArgs e);

	#endregion UpdateCheckCompleteEventHandler

	#region CheckForUpdateDelegate

	// The delegate required to check if updates are available
	internal delegate CheckForUpdateResult CheckForUpdateDelegate(string productCode);

	#endregion CheckForUpdateDelegate

	#region CheckForUpdateResult class

	// A helper class to package the results of asynchronous checking for updates
	internal class CheckForUpdateResult
	{
		internal string ProductCode;
		private System.Collections.ArrayList messages = new System.Collections.ArrayList();
		public System.Collections.ArrayList Messages
		{
			get
			{
				return this.messages;
			}
		}

		public void AddMessage(UpdateInformationMessage message)
		{
			this.messages.Add(message);
			// The list is re-sorted after each addition; with CompareTo ordering false before
			// true, messages with ShouldExit set end up after the plain ones.
			this.messages.Sort();
		}

		internal UpdateType UpdateType = UpdateType.UNKNOWN;
		
	}

	#endregion CheckForUpdateResult

	#region UpdateInformationMessage

	public class UpdateInformationMessage : IComparable
	{
		private string message;
		
		public string Message
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
		
		private bool shouldExit;
		
		public bool ShouldExit
		{
			get
			{
				return this.shouldExit;
			}
			set
			{
				this.shouldExit = value;
			}
		}


		#region IComparable Members

		public int CompareTo(object obj)
		{
			UpdateInformationMessage m = obj as UpdateInformationMessage;

			if (m == null)
			{
				// A null or non-message argument compares as equal instead of throwing.
				return 0;
			}
			else
			{
				// Orders by ShouldExit only, so two messages with the same flag compare as equal
				// whatever their text.
				return this.shouldExit.CompareTo(m.shouldExit);
			}
			
		}

		#endregion
	}

	#endregion UpdateInformationMessage


	
	#region Updater

	// A class to check if a newer version of a software product (or information message applicable to it) is available in the Unison environment
	public class Updater
	{
		// The Agent class is exposed by the Unison agent to set up inter-client communication
		private AgentWrapper.Agent agent;

		// This class exposes a single event, consumers should subscribe to it to receive information about the new update, if any is available
		private UpdateCheckCompleteEventHandler UpdateCheckCompleteEvent = null;
		public event UpdateCheckCompleteEventHandler UpdateCheckComplete
		{
			// "synchronized" ensures this is thread-safe
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.UpdateCheckCompleteEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.UpdateCheckCompleteEvent -= value;
			}
		}

		// Constructor
		public Updater()
		{
		}

		/// <summary>
		/// Returns at once; the result arrives later through UpdateCheckComplete on a thread-pool
		/// thread or the control's thread. Null or empty product codes throw ArgumentException.
		/// </summary>
		public void CheckForUpdates(string productCode)
		{
			// Check for updates
			if (productCode == null || productCode.Length == 0)
			{
				throw new ArgumentException("A parameter was not supplied.", "productCode");
			}

			// Instantiate a delegate for asynchronously checking for updates
			CheckForUpdateDelegate workerDelegate = new CheckForUpdateDelegate(this.BeginCheckForUpdate);
			// Instantiate a callback method that the asynchronous process will call when done
			AsyncCallback asyncCallback = new AsyncCallback(this.CheckForUpdateCompleted);
			// Call the delegate
			workerDelegate.BeginInvoke(productCode, asyncCallback, workerDelegate);

		}

		private CheckForUpdateResult BeginCheckForUpdate(string productCode)
		{
			// Variable used to return result of checking for updates
			CheckForUpdateResult result = new CheckForUpdateResult();
			result.ProductCode = productCode;

			// A new agent is created for every check and stored in a field, so
			// CheckForUpdateCompleted can use it for installing or resetting and then release it.
			this.agent = new AgentClass();

			// When the agent reports no connection for this product, the result keeps UNKNOWN and
			// an empty message list.
			if (((IAgentEx)agent).IsConnectedEx(productCode))
			{
				// Enumerate the updates, if any
				IUpdates updates = ((IAgentEx)agent).EnumUpdates(productCode);

				// Check each update in turn
				foreach (IUpdate update in updates)
				{
					// Information messages are collected in addition to any update type; the
					// UpdateType keeps the value set by the last critical or optional entry in the
					// enumeration.
					if (update.IsInfoUpdate())
					{
						// An information message is available for display
						UpdateInformationMessage m = new UpdateInformationMessage();
						m.Message = update.QueryValue(UpdateProperty.UPDATE_PROPERTY_CONTENT_DESCRIPTION);
						string operation = update.QueryValue(UpdateProperty.UPDATE_PROPERTY_OPERATION);
						// Operations whose value begins with "Outage" mark the message as one that
						// should make the application exit.
						if (operation.StartsWith("Outage"))
						{
							m.ShouldExit = true;
						}
						
						result.AddMessage(m);
					}
					else if (update.IsNextUse())
					{
						// A critical update is available
						result.UpdateType = UpdateType.CRITICAL;
					}
					else if (update.IsSoftwareUpdate() && ((IAgentEx)agent).HasIntervalElapsed(productCode))
					{
						// An optional update is available
						result.UpdateType = UpdateType.OPTIONAL;
					}
					
				}
			}

			// Return result of checking for updates
			return result;
		}

		private void CheckForUpdateCompleted(IAsyncResult result)
		{
			// AsyncState carries the delegate passed to BeginInvoke; EndInvoke must be called on
			// that same delegate instance to collect its return value or rethrow its exception.
			CheckForUpdateDelegate workerDelegate = (CheckForUpdateDelegate)result.AsyncState;
			// Assigned before the try so the variable is definitely set even when EndInvoke
			// throws.
			CheckForUpdateResult checkForUpdateResult = new CheckForUpdateResult();
			UpdateCheckCompleteEventArgs updateCheckCompleteArgs = new UpdateCheckCompleteEventArgs();
		
			try
			{
				// Get the results of the asynchronous check for updates
				checkForUpdateResult = workerDelegate.EndInvoke(result);
				updateCheckCompleteArgs.UpdateType = checkForUpdateResult.UpdateType;
				updateCheckCompleteArgs.Messages = checkForUpdateResult.Messages;


				// Notify the subscribers of update complete
				if (this.UpdateCheckCompleteEvent != null)
				{
					// Notify consumers in the GUI thread - if consumers subscribe to this event in the GUI thread
					// and we invoke the event in our thread we may encounter "Thread X is illegally accessing 
					// a GUI control created in Thread Y" problem, so we use this technique to get our thread to
					// invoke the event in the GUI thread if the event is subscribed to in the GUI thread
					if (this.UpdateCheckCompleteEvent.Target is System.Windows.Forms.Control)
					{
						((System.Windows.Forms.Control)(this.UpdateCheckCompleteEvent.Target)).Invoke(this.UpdateCheckCompleteEvent, new Object[] {this, updateCheckCompleteArgs});
					}
					else // Otherwise just invoke the event directly
					{
						this.UpdateCheckCompleteEvent(this, updateCheckCompleteArgs);
					}

					// ApplyUpdate is read only after the handlers return, because Control.Invoke
					// blocks until the handlers have run on the user-interface thread and may have
					// set it.
					if (updateCheckCompleteArgs.ApplyUpdate)
					{
						((IAgentEx)this.agent).AppUpdate(checkForUpdateResult.ProductCode, RunType.RUN_TYPE_NOW);
					}
					else
					{
						// When an optional update is declined, the last-check time is reset so the
						// interval restarts.
						if (checkForUpdateResult.UpdateType == UpdateType.OPTIONAL)
						{
							((IAgentEx)this.agent).ResetLastCheckPerformed(checkForUpdateResult.ProductCode);
						}
					}
				}
			}
			catch
			{
			}
			finally
			{
				// Runs whether the check succeeded or failed, so the agent created in
				// BeginCheckForUpdate is released once per check; the install and reset calls
				// above must stay before this point.
				if (this.agent != null && System.Runtime.InteropServices.Marshal.IsComObject(this.agent))
					System.Runtime.InteropServices.Marshal.ReleaseComObject(this.agent);
			}

		}

	}
	#endregion Updater

}
