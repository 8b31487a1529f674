using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Raised when a background update (such as the offline price grid) has finished.
	/// </summary>
	public delegate void AsyncCompleteEventHandler(object sender, AsyncCompleteEventArgs e);

	/// <summary>
	/// Raised when an order has been priced in the background.
	/// </summary>
	public delegate void PricerAsyncCompleteEventHandler(object sender, PricerAsyncCompleteEventArgs e);

	/// <summary>
	/// Raised while an order is placed, with the share of the upload done.
	/// </summary>
	public delegate void UploadStatusEventHandler(object sender, UploadStatusEventArgs args);

	/// <summary>
	/// Raised when the server times have been read.
	/// </summary>
	public delegate void TimesAsyncCompleteEventHandler(object sender, TimesAsyncCompleteEventArgs e);

	internal delegate IPriceGrid UpdatePriceDelegate();

	internal delegate CancelableResult PriceDelegate(IOrder order, IBillingInfo billingInfo, bool usePaymentInfo, CancelObject cancelObject);

	public class UploadStatusEventArgs : AsyncCompleteEventArgs
	{
		private double _percentComplete = 0;

		public double PercentComplete
		{
			get { return _percentComplete; }
			set { _percentComplete = value; }
		}
	}

	public class TimesAsyncCompleteEventArgs : AsyncCompleteEventArgs
	{
		private ISyncTimes _syncTimes = null;

		public ISyncTimes SyncTimes
		{
			get { return _syncTimes; }
			set { _syncTimes = value; }
		}
	}
}
