/*
 * Prices orders through a web service agent and looks up unit prices in a price grid cached in a
 * static field shared by every Pricer instance. SynchronizeOfflinePricing fetches a new grid on a
 * thread-pool delegate. On completion, a non-null grid replaces the cache, is saved to an XML
 * file, and raises PriceChangesApplied. GetPrice loads the grid lazily on first use, from the
 * saved file or else from an embedded resource. Price validates shipments, then quotes
 * asynchronously and reports through PriceComplete.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.Resources;
using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.BO.Classes 
{
	#region Pricer

	public class Pricer
	{
		private const string _pricingFileName = "PricingGrid.xml";
		private static IPriceGrid _currentPricingGrid = null;
		private static string _pricingfilePath = null;

		public Pricer()
		{
		}

		private string PricingFilePath
		{
			get
			{
				// The path is read from configuration once and kept in a static field, so later
				// changes to those settings are not seen by any instance.
				if(null == _pricingfilePath)
					_pricingfilePath = Configuration.ConfigurationSettings.UserBaseSavePath + Configuration.ConfigurationSettings.PricingGridFileName;

				return _pricingfilePath;
			}
		}

		public void SynchronizeOfflinePricing()
		{
			UpdatePriceDelegate upd = new UpdatePriceDelegate(BeginUpdatePrice);
			// The delegate is passed as the async state so that UpdatePriceCompleted can call
			// EndInvoke on the same instance.
			upd.BeginInvoke(new AsyncCallback(UpdatePriceCompleted), upd);
		}

		private IPriceGrid BeginUpdatePrice()
		{
			WebServiceAgent agent = new WebServiceAgent();
			IPriceGrid pricingGrid = new PriceGrid();

			agent.GetPricingGrid(pricingGrid);

			return pricingGrid;
		}

		private void UpdatePriceCompleted(IAsyncResult result)
		{
			IPriceGrid pricingGrid = null;
			UpdatePriceDelegate upd = (UpdatePriceDelegate)result.AsyncState;
			AsyncCompleteEventArgs args = new AsyncCompleteEventArgs();

			try { pricingGrid = upd.EndInvoke(result); }
			catch(Exception ex) { args.Exception = ex; }
			
			// PriceChangesApplied is raised only when a grid was returned, because a failed fetch
			// leaves pricingGrid null and ApplyUpdates returns false.
			if(ApplyUpdates(pricingGrid))
				ThrowAsyncComplete(this.PriceChangesApplied, args);
		}

		public event AsyncCompleteEventHandler PriceChangesApplied;

		private bool ApplyUpdates(IPriceGrid pricingGrid)
		{
			if(pricingGrid != null)
			{
				// Replacing the static reference makes the new grid visible to every instance.
				// Saving it to the file lets a later process start from it offline.
				_currentPricingGrid = pricingGrid;
				PersistPricingData(pricingGrid);
				return true;
			}
			else
			{
				return false;
			}
		}

		public double GetPrice(string skuCode, int impressions)
		{
			if(skuCode == null)
				throw new ArgumentNullException("skuCode");

			double price = 0;
			// A local copy of the shared reference keeps this call on one grid even if a
			// synchronization replaces the cache meanwhile.
			IPriceGrid pricingGrid = _currentPricingGrid;

			if(null == pricingGrid)
			{
				pricingGrid = LoadPricingData();
				ApplyUpdates(pricingGrid);
			}
			
			// A missing or empty grid gives 0. Otherwise the largest threshold not above
			// impressions wins: with thresholds 0 at 5.0 and 100 at 4.0 (in that order), 250
			// impressions gives 4.0 and 50 gives 5.0.
			if(pricingGrid != null && pricingGrid.PriceGridItems.Count > 0)
				price = pricingGrid.GetPrice(skuCode, impressions);

			return price;
		}

		private void PersistPricingData(IPriceGrid pricingGrid)
		{
			if(null == pricingGrid)
				return;

			string path = Configuration.ConfigurationSettings.UserBaseSavePath;

			try
			{
				if(!System.IO.Directory.Exists(path))
					System.IO.Directory.CreateDirectory(path);
			}
			catch (Exception ex)
			{
				// A directory failure is rethrown wrapped, so it reaches GetPrice or the sync
				// callback. A serialization failure below is only handed to ExceptionManager.
				throw new Exception("Failed to create the local file-system directory for persisting the pricing data file:  " +
					"{" + ex.GetType().FullName + "} " + ex.Message, ex);
			}

			try
			{
				XmlSerializer serializer = new XmlSerializer();
				// Only the item collection is written. LoadPricingData rebuilds a grid from these
				// items through FillPricingList.
				serializer.SerializeToFile(pricingGrid.PriceGridItems, new Uri(PricingFilePath));
			}
			catch (Exception ex)
			{
				ExceptionManager manager = new ExceptionManager();
				manager.HandleException(ex);
			}
		}
        
		private IPriceGrid LoadPricingData() 
		{
			IPriceGrid pricingGrid;
			XmlSerializer serializer = new XmlSerializer();
			string offlinePricingFile = this.PricingFilePath;

			try 
			{
				if(System.IO.File.Exists(offlinePricingFile))
				{
					try
					{
						IDeserialResultSet resultSet = serializer.DeserialzeFromFile(new Uri(offlinePricingFile));
						ArrayList priceList = resultSet.ToArrayList(false);
						pricingGrid = FillPricingList(priceList);
					}
					catch(Exception fileEx)
					{
						ExceptionManager fileManager = new ExceptionManager();
						fileManager.HandleException(fileEx);
						pricingGrid = null;
					}
				}
				else
				{
					pricingGrid = null;
				}

				// A missing or unreadable saved file falls back to the embedded default grid. If
				// that also fails, the outer catch returns null.
				if (pricingGrid == null)
				{
					XmlDocument doc = ResourceManager.GetLocalXmlResourceFile(_pricingFileName);
					ArrayList priceList = serializer.Deserialize(doc.InnerXml).ToArrayList(false);
					pricingGrid = FillPricingList(priceList);									
				}
			}
			catch(Exception ex)
			{
				ExceptionManager manager = new ExceptionManager();
				manager.HandleException(ex);
				pricingGrid = null;
			}

			return pricingGrid;
		}

		/// <summary>
		/// A null list gives a null grid. Each element must be an IPriceGridItem, or the foreach
		/// cast throws.
		/// </summary>
		private IPriceGrid FillPricingList(ArrayList list)
		{
			IPriceGrid pricingGrid = null;

			if(list != null)
			{
				pricingGrid = new PriceGrid();
				foreach(IPriceGridItem item in list)
				{
					pricingGrid.Add(item);
				}
			}
			return pricingGrid;
		}

		public void Price(IOrder order, IBillingInfo billingInfo, Boolean usePaymentInfo, CancelObject cancelObject)
		{
			if(order == null)
				throw new ArgumentNullException("order");

			// Validation runs before the async work starts, so its exceptions reach the caller
			// directly.
			foreach(Shipment shipment in order.Shipments)
			{
				if(shipment != null)
					shipment.Validate();
			}

			PriceDelegate prd = new PriceDelegate(BeginPrice);
			prd.BeginInvoke(order, billingInfo, usePaymentInfo, cancelObject, new AsyncCallback(PriceCompleted), prd);	
		}

		private CancelableResult BeginPrice(IOrder order, IBillingInfo billingInfo, Boolean usePaymentInfo, CancelObject cancelObject)
		{
			CancelableResult result = new CancelableResult();
			result.CancelObject = cancelObject;

			WebServiceAgent agent = new WebServiceAgent();

			try
			{
				agent.QuoteOrder(order, billingInfo, usePaymentInfo);
				result.Result = order;
			}
			catch(System.Exception ex)
			{
				Trace.WriteLine("Exception throw while attempting to price order:  " + ex.GetType().FullName + " - " + ex.Message);

				// A cancelled request swallows the error and returns a result with no order.
				// PriceCompleted then stops without raising PriceComplete.
				if(!result.CancelObject.Cancelled)
					throw ex;
			}

			return result;
		}

		public event PricerAsyncCompleteEventHandler PriceComplete;

		private void PriceCompleted(IAsyncResult result)
		{
			if(result == null)
				throw new ArgumentNullException("result");

			CancelableResult cr = null;
			IOrder order = null;
			PriceDelegate prd = (PriceDelegate)result.AsyncState;
			PricerAsyncCompleteEventArgs args = new PricerAsyncCompleteEventArgs();

			try
			{
				cr = prd.EndInvoke(result);

				if(cr.CancelObject.Cancelled)
					return;

				order = (IOrder)cr.Result;
				args.Order = order;
			}
			catch(Exception ex)
			{
				Trace.WriteLine("Exception thrown while attempting to complete pricing:  " + ex.GetType().FullName + " - " + ex.Message);
				args.Exception = ex;
			}

			// Reached on success and on failure. args.Exception tells the two apart, and
			// args.Order is null on failure.
			ThrowPricerAsyncComplete(PriceComplete, args);
		}

		private void ThrowAsyncComplete(AsyncCompleteEventHandler ev, AsyncCompleteEventArgs args)
		{
			if(ev != null)
			{
				// Target is the target of the delegate's last subscriber. If it is a Control,
				// Invoke runs the whole event on that control's UI thread.
				System.Windows.Forms.Control targetControl = ev.Target as System.Windows.Forms.Control;

				if(targetControl != null)
					targetControl.Invoke(ev, new object[] {this, args});
				else
					ev(this, args);
			}
		}

		private void ThrowPricerAsyncComplete(PricerAsyncCompleteEventHandler ev, PricerAsyncCompleteEventArgs args)
		{
			if(ev != null)
			{
				System.Windows.Forms.Control targetControl = ev.Target as System.Windows.Forms.Control;

				if(targetControl != null)
					targetControl.Invoke(ev, new object[] {this, args});
				else
					ev(this, args);
			}		
		}
	}

	#endregion
}
