/*
 * Fetches the server times without blocking the caller. GetTimes runs BeginGetTimes on a worker
 * through the delegate's BeginInvoke, and BeginGetTimes passes the caller's object to
 * WebServiceAgent.GetSyncTimes and returns that same object. GetTimesCompleted ends the call and
 * raises TimesSuccessfullyRetrieved with it. A failed call is only traced, so subscribers hear
 * nothing. SyncTimes holds the three times.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Reads the server's times in the background and raises TimesSuccessfullyRetrieved with them
	/// when the call succeeded.
	/// </summary>
	public class SynchronizeTimes
	{
		private delegate ISyncTimes GetTimesDelegate(ISyncTimes timesToFill);

		public event TimesAsyncCompleteEventHandler TimesSuccessfullyRetrieved;

		public SynchronizeTimes()
		{
		}

		public void GetTimes(ISyncTimes timesToFill)
		{
			if (timesToFill == null)
				throw new ArgumentNullException("timesToFill");

			GetTimesDelegate getTimes = new GetTimesDelegate(BeginGetTimes);
			// The delegate travels as the async state, so the callback can call EndInvoke on the
			// same instance.
			getTimes.BeginInvoke(timesToFill, new AsyncCallback(GetTimesCompleted), getTimes);
		}

		private ISyncTimes BeginGetTimes(ISyncTimes timesToFill)
		{
			WebServiceAgent agent = new WebServiceAgent();
			agent.GetSyncTimes(timesToFill);
			return timesToFill;
		}

		private void GetTimesCompleted(IAsyncResult result)
		{
			GetTimesDelegate getTimes = (GetTimesDelegate)result.AsyncState;
			TimesAsyncCompleteEventArgs args = new TimesAsyncCompleteEventArgs();
			try
			{
				// EndInvoke rethrows whatever BeginGetTimes threw on the worker.
				args.SyncTimes = getTimes.EndInvoke(result);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Exception thrown while reading the server times:  " + ex.GetType().FullName + " - " + ex.Message);
				return;
			}

			// This runs on the callback's worker thread, not the caller's.
			if (TimesSuccessfullyRetrieved != null)
				TimesSuccessfullyRetrieved(this, args);
		}
	}

	/// <summary>
	/// The server's clock and the PriraVik cut-off and branch times, as last read.
	/// </summary>
	public class SyncTimes : ISyncTimes
	{
		/// <summary>
		/// ServerTime starts as the local time the object was made; the PriraVik times stay
		/// MinValue until set.
		/// </summary>
		private DateTime _serverTime = DateTime.Now;
		private DateTime _priraVikCutoffTime = DateTime.MinValue;
		private DateTime _priraVikBranchTime = DateTime.MinValue;

		public DateTime ServerTime
		{
			get { return _serverTime; }
			set { _serverTime = value; }
		}

		public DateTime PriraVikCutoffTime
		{
			get { return _priraVikCutoffTime; }
			set { _priraVikCutoffTime = value; }
		}

		public DateTime PriraVikBranchTime
		{
			get { return _priraVikBranchTime; }
			set { _priraVikBranchTime = value; }
		}
	}
}
