using System;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections;

using Talvolia.Belmevel.ServiceAgents.LoginServices;
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.ServiceAgents.Configuration;
using Talvolia.Belmevel.ServiceAgents.Mappers;

using Talvolia.Belmevel.CommonSecurity;

using Talvolia.Belmevel.MappingObjects;

using IOrder = Talvolia.Belmevel.BO.Interfaces.IOrder;
using IApplication = Talvolia.Belmevel.BO.Interfaces.IApplication;
using IPriceGrid = Talvolia.Belmevel.BO.Interfaces.IPriceGrid;
using IPriceGridItem = Talvolia.Belmevel.BO.Interfaces.IPriceGridItem;

using IBillingInfo = Talvolia.Belmevel.BO.Interfaces.IBillingInfo;
using IShipment = Talvolia.Belmevel.BO.Interfaces.IShipment;

using System.Windows.Forms;

using Formatters = Talvolia.Belmevel.ServiceAgents.Mappers.Formatters;
using StringBuilder = System.Text.StringBuilder;
using ClientConfiguration = Talvolia.Belmevel.Configuration.ConfigurationSettings;

using Talvolia.Belmevel.Web.Services;


namespace Talvolia.Belmevel.ServiceAgents
{
	/// <summary>
	/// Client-side agent for the login, order and mapping web services.
	/// </summary>
	public class WebServiceAgent : Talvolia.Belmevel.CommonSecurity.ServicesAgent
	{
		private const double DEFAULT_ZOOM = 1.0;
		private const double DEFAULT_RADIUS = 50.0;
		private const double DEFAULT_PAN_X = 0.0;
		private const double DEFAULT_PAN_Y = 0.0;

		private LoginServices.SecurityServices loginServices;
		private OrderServices.OrderServices orderServices;
		private	MapPointServices.MappingServices mapServices;

		/// <summary>
		/// Serves as the lock object for login; every instance sharing this literal shares one
		/// lock, so logins across agents are serialized.
		/// </summary>
		private string lockstring = "";

		/// <summary>
		/// Creates the service proxies and points them at the configured urls.
		/// </summary>
		public WebServiceAgent()
		{
			// Set the Object to use the specific urls
			loginServices = new Talvolia.Belmevel.ServiceAgents.LoginServices.SecurityServices();
			orderServices = new Talvolia.Belmevel.ServiceAgents.OrderServices.OrderServices();
			mapServices = new Talvolia.Belmevel.ServiceAgents.MapPointServices.MappingServices();

			// Urls are read once at construction; a configuration change after that needs a new
			// agent.
			loginServices.Url			= ConfigurationSettings.LoginServiceUrl;
			mapServices.Url			= ConfigurationSettings.MappointServiceUrl;
			orderServices.Url			= ConfigurationSettings.OrderServiceUrl;
		}

		/// <summary>
		/// Logs in anonymously unless the user is already logged in.
		/// </summary>
		private bool ValidateAuthetication()
		{
			// If the user is already logged in we do not need to re-log in.
			if (!UserLoggedIn)
			{
				// Ensure that only one object is logging in at a time
				lock(lockstring)
				{					
					// check to see if the user has logged in while waiting for the lock
					if(!UserLoggedIn)
					{
						// The proxy is configured only on first login; later calls on other
						// proxies configure themselves, so the login proxy keeps whatever settings
						// it got here.
						ConfigureProxy(loginServices);

						try
						{
							// Log in 		
							loginServices.AnonymousLogin(ClientConfiguration.ClientVersion, ClientConfiguration.UpdaterIniGuid.ToString());
						}
						catch (Exception ex)
						{
							// This call rethrows, so the ticket fields below are read only after a
							// successful login; a failed login leaves UserLoggedIn false and the
							// next call retries.
							HandleWebServiceCallError(ex, true);
						}

						// Read the ticket and the duration, that was set by the
						// service.  The ticket is encrypted, and the timestamp is
						// added to it as an extra layer of protection.  There should
						// be no need to decrypt the ticket.					
						SecurityTickets.CurrentTicket = loginServices.SecurityHeaderValue.Ticket;
						//Note that we reamove the passed in duration from the tick count because 
						//the servers deal with 30 minut blocks of time. 
						TicketValidDurationMinutes = loginServices.SecurityHeaderValue.e / 2; 
						// The issue time is stamped on the client clock, not the server's, so
						// ticket expiry is measured from when the response arrived here.
						TicketIssuedTime = System.DateTime.Now;

						// Record the login
						UserLoggedIn = true;
					}
				}
			}

			// After a failed login the exception has already escaped, so this only ever returns
			// true on reaching it.
			return UserLoggedIn;
		}

		/// <summary>
		/// Sets up a proxy.
		/// </summary>
		private void ConfigureProxy(System.Web.Services.Protocols.SoapHttpClientProtocol proxy)
		{
			// The proxy is looked up from the service's own url, so the Url must be set before
			// this runs, as the constructor does.
			proxy.Proxy = ServiceAgentProxy.GetProxy(proxy.Url);
			base.InitializeProxy(proxy);
		}

		/// <summary>
		/// General exception handling.  Turn exceptions we get back from the server into somthing
		/// we can understand and exceptions are not caught.
		/// </summary>
		private System.Exception HandleWebServiceCallError(System.Exception ex, bool reThrow)
		{
			System.Exception transformedEx = ex;

			Talvolia.Belmevel.Common.Diagnostics.LogException(transformedEx, "HandleWebServiceCallError::clientVersion=" + ClientConfiguration.ClientVersion + ", clientId = " + ClientConfiguration.UpdaterIniGuid.ToString() + ")");

			System.Exception replacementEx = null;

			// Only SOAP faults go through the server-side exception translation; anything else,
			// such as a network failure, becomes a general web service call error.
			if( ex is System.Web.Services.Protocols.SoapException ) 
			{
				try
				{
					// TranslateException signals the fault type by throwing; the catch blocks
					// below map each server type to a client type, so a fault that it does not
					// throw for leaves replacementEx null.
					ExceptionHandler.TranslateException((System.Web.Services.Protocols.SoapException)ex);
				}
				catch (AuthenticationFailedException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.GeneralAuthenticationException(webEx);
				}
				catch (DataValidationException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.WebServiceServerException(webEx);
				}
				catch (TicketExpiredException webEx)
				{
					//Refresh the ticket and Authentication; the failed call is reported, and the
					// next call goes with the new ticket.
					UserLoggedIn = false;
					ValidateAuthetication();
					replacementEx = new Talvolia.Belmevel.Exceptions.WebServiceServerException(webEx);
				}
				catch (InvalidTalvoliaCardException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.InvalidTalvoliaCardException(webEx);
				}
				catch (PaymentAuthorizationException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PaymentAuthorizationException(webEx);
				}
				catch (InsufficientTimeToProduceException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.InsufficientTimeToProduceException(webEx);
				}
				catch (InvoicingException webEx)
				{
					// The PO-number case is picked out by matching the server's message text, so a
					// change to that wording on the server turns it into a plain invoicing error.
					if (((System.Exception)webEx).Message.IndexOf("CAS card requires a PO number") >= 0)
						replacementEx = new Talvolia.Belmevel.Exceptions.CASPORequiredException(webEx);
					else
						replacementEx = new Talvolia.Belmevel.Exceptions.InvoicingException(webEx);
				}
				catch (PriraVikAccountUnusableException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PriraVikAccountUnusableException(webEx);
				}
				catch (PriraVikInvalidAccountNumber webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PriraVikInvalidAccountNumberException(webEx);
				}
				catch (PriraVikServiceUnavailableException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PriraVikServiceNotAvailableException(webEx);
				}
				catch (PriraVikUndeliverableAddressException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PriraVikUndeliverableAddressException(webEx);
				}
				catch (CenterNotAvailableException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.CenterNotAvailableException(webEx);
				}
				catch (DiscountCalculationException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.DiscountCalculationException(webEx);
				}
				catch (InvalidPromotionCodeException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.InvalidPromotionCodeException(webEx);
				}
				catch (PromotionNotFoundException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionNotFoundException(webEx);
				}
				catch (UnresolvableAddressException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.UnresolvableAddressException(webEx);
				}
				catch (PromotionAlreadyUsedException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionAlreadyUsedException(webEx);
				}
				catch (PromotionDiscountGreaterThanOrderException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionDiscountGreaterThanOrderException(webEx);
				}
				catch (PromotionMinimumOrderAmountNotMetException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionMinimumOrderAmountNotMetException(webEx);
				}
				catch (PromotionExpiredException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionExpiredException(webEx);
				}
				catch (PromotionInactiveException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionInactiveException(webEx);
				}
				catch (PromotionNotYetActiveException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionNotYetActiveException(webEx);
				}
				catch (PromotionNotValidTodayException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionNotValidTodayException(webEx);
				}
				catch (PromotionUnavailableToChannelException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.PromotionUnavailableToChannelException(webEx);
				}
				catch (NoNearbyLocationsFoundException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.NoNearbyLocationsException(webEx);
				}
				catch (BelmevelSoapExceptionBase webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.WebServiceServerException(webEx);
				}
				catch (System.Web.Services.Protocols.SoapException webEx)
				{
					replacementEx = new Talvolia.Belmevel.Exceptions.WebServiceCallException(webEx);
				}
			}
			else
			{
				replacementEx = new Talvolia.Belmevel.Exceptions.WebServiceCallException(ex);
			}

			// In debug mode the exception manager also handles the error; any failure there is
			// swallowed so it cannot hide the original error.
			if (Talvolia.Belmevel.ServiceAgents.Configuration.ConfigurationSettings.InDebugMode != false)
			{
				// Error handling
				try
				{
					Talvolia.Belmevel.Exceptions.ExceptionManager exceptionManager = new Talvolia.Belmevel.Exceptions.ExceptionManager();
					exceptionManager.HandleException(replacementEx);
				}
				catch
				{ }
			}

			// When reThrow is true this method never returns normally.
			if (reThrow != false)
				throw replacementEx;

            return replacementEx;
		}

		#region Service Methods

		/// <summary>
		/// Get all of the synchronization information
		/// </summary>
		public void GetSyncTimes(Talvolia.Belmevel.BO.Interfaces.ISyncTimes timesToFill)
		{
			SynchronizationData data = null;

			// A null target is ignored silently rather than reported.
			if (timesToFill == null)
				return;

			if (ValidateAuthetication())
			{
				// Set up the proxy
				ConfigureProxy(this.orderServices);

				try
				{
					data = orderServices.GetSynchronizationData();

					// All three times are filled only if the call succeeds; on failure the object
					// is left partly or wholly unchanged.
					timesToFill.PriraVikCutoffTime = Formatters.ToDateTime(data.PriraVikCutOffTime);
					timesToFill.ServerTime = Formatters.ToDateTime(data.CurrentTime);
					timesToFill.PriraVikBranchTime = Formatters.ToDateTime(data.PriraVikBranchCurrentTime);

				}
				catch (Exception ex)
				{
					HandleWebServiceCallError(ex, true);
				}
			}
		}
		/// <summary>
		/// Submit an order for orders. Comes back all filled in.
		/// </summary>
		public void SubmitOrder(IOrder order, IApplication application)
		{
			Order orderToSend = null;
			// Check to make sure there is an object to submit
			orderServices.StatisticsHeaderValue = Talvolia.Belmevel.ServiceAgents.Mappers.StatisticsMapper.MapStatistics(application);

			if (order == null)
				return;

			if (ValidateAuthetication())
			{
				// Set up the proxy
				ConfigureProxy(this.orderServices);

				// Make the web service call				
				try
				{
					// Submitting always maps the order's own billing info with the card flag on,
					// unlike quoting, which takes both from the caller.
					orderToSend = IOrderMapper.MapOrder(order, order.BillingInfo, true);
					orderToSend = orderServices.SubmitOrder(orderToSend, 
						ClientConfiguration.ClientVersion,
						ClientConfiguration.UpdaterIniGuid.ToString());
				}
				catch (Exception ex)
				{
					HandleWebServiceCallError(ex, true);
				}
				finally
				{
					// Clears the statistics header so later order calls such as pricing do not
					// send it again.
					orderServices.StatisticsHeaderValue = null;
				}

				// Runs only when the call did not throw, or when an expired ticket was refreshed,
				// in which case orderToSend may still be the unsent mapped order.
				IOrderMapper.FillOrder(orderToSend, order);
            }
		}

		/// <summary>
		/// Submit an order to Belmevel to be priced.  The prices are stored in the order.
		/// </summary>
		public void QuoteOrder(IOrder order, IBillingInfo billingInfo, bool useCreditCard)
		{
			Order orderToSend = null;
			//Check that there is something to send
			if (order == null)
				return;

			if (ValidateAuthetication())
			{
				// Set up the proxy
				ConfigureProxy(this.orderServices);

				// Make the web service call				
				try
				{
					// Create the information to send down for pricing
					orderToSend = IOrderMapper.MapOrder(order, billingInfo, useCreditCard);

					orderToSend = orderServices.PriceOrder(orderToSend, 
														   ClientConfiguration.ClientVersion, 
														   ClientConfiguration.UpdaterIniGuid.ToString());
				}
				catch (Exception ex)
				{
					HandleWebServiceCallError(ex, true);
				}

				// Prices returned by the server are copied into the caller's order before the
				// minimum check, so the order keeps its prices even when the check throws.
				IOrderMapper.FillOrder(orderToSend, order);

				// Get the order minumum for this order...
				double min = order.MinimumAllowableOrderAmount;
                
				// Only the first shipment is checked against the minimum; an order with no
				// shipments fails here with an index error.
				IShipment shipment = ((IList)order.Shipments)[0] as IShipment;

				// Example: a minimum of 25.00 and a first shipment total of 24.99 throws; a total
				// of exactly 25.00 passes.
				if (shipment.TotalPrice < (decimal)min) 
					throw new Talvolia.Belmevel.Exceptions.MinimumOrderAmountNotMet(min);
			}
		}

		/// <summary>
		/// Retrieve the price lists for all of our skus...
		/// Get the sku and all of the tiers for it
		/// </summary>
		public void GetPricingGrid(IPriceGrid priceGridToFill)
		{
			SkuWrapper[] serverData = null;

			if (priceGridToFill == null)
				return;

			if (ValidateAuthetication())
			{
				// Set up the proxy
				ConfigureProxy(this.orderServices);

				try
				{
					serverData = orderServices.GetPricingGrid(
						                   ClientConfiguration.ClientVersion, 
						                   ClientConfiguration.UpdaterIniGuid.ToString());

					double amount;
					string skuCode;
					int threshold;

					// A null array from the server fails here and is reported through the error
					// handler like a server fault.
					for (int i = 0; i < serverData.Length; i++)
					{
						amount = Formatters.ConvertEASMoneyToDouble(serverData[i].Price);
						skuCode = serverData[i].SkuCode;
						threshold = serverData[i].Threshold;

						IPriceGridItem item = priceGridToFill.Add(skuCode, amount, threshold);

						// Price and sku are set again on the item after Add, so the item ends with
						// the server values even if Add stores them differently.
						item.Price = Formatters.ConvertEASMoneyToDouble(serverData[i].Price);
						item.SkuCode = serverData[i].SkuCode;
					}

				}
				catch (Exception ex)
				{
					HandleWebServiceCallError(ex, true);
				}
			}
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Find Nearby Loacations.
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.LocationResult FindNearbyLocations(string address, string city,
			string state, string zip, int imageHeight, int imageWidth, System.DateTime requestedDate)
		{
			// Defaults are zoom 1.0, no pan, a radius of 50.0 and the first result page, index 0.
			return FindNearbyLocations( address,  city,
										state,  zip,  imageHeight,  imageWidth,  requestedDate, 
										DEFAULT_ZOOM, DEFAULT_PAN_X, DEFAULT_PAN_Y, DEFAULT_RADIUS, 0);
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Find Nearby Loacations.
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.LocationResult FindNearbyLocations(string address, string city,
							string state, string zip, int imageHeight, int imageWidth, System.DateTime requestedDate,
							double zoom, double panX, double panY, double radius, int startIndex)
		{
			MappingObjects.LocationResult locationResult = null;


			ValidateAuthetication();
			ConfigureProxy(this.mapServices);
			
			try
			{
				Talvolia.Belmevel.ServiceAgents.MapPointServices.LocationResult_s serverResult = null;

				serverResult = mapServices.FindNearbyLocations(address, city, zip, state, 
					                           imageHeight, imageWidth, 
											   Formatters.ConvertDateTimeToEasDateTime(requestedDate, true),
					                           zoom, panX, panY, radius, startIndex, 
					                           ClientConfiguration.ClientVersion, 
					                           ClientConfiguration.UpdaterIniGuid.ToString());
			
				locationResult = LocationResultMapper.MapLocationResult(serverResult);
			}
			catch (Exception ex)
			{
				HandleWebServiceCallError(ex, true);
			}

			return locationResult;
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Get the Route information from  the start coOrdinates to the End coOrdinates
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.Route GetDrivingDirections(double startLatitude, double startLongitude,
			double endLatitude, double endLongitude, int imageHeight, int imageWidth, double zoom)
		{
			MappingObjects.Route route = null;

			ValidateAuthetication();
			ConfigureProxy(this.mapServices);

			try
			{
				route = RouteMapper.MapRoute(mapServices.GetDrivingDirections(
					                             startLatitude, startLongitude, endLatitude, endLongitude,
					                             imageHeight, imageWidth, zoom,
					                             ClientConfiguration.ClientVersion, 
					                             ClientConfiguration.UpdaterIniGuid.ToString()));
			}
			catch (Exception ex)
			{
				HandleWebServiceCallError(ex, true);
			}

			return route;
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Get the Route information from Source Address to Destination Address
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.Route GetPointToPointDrivingDirections(string sourceAddress, string sourceCity,
			string sourceState, string sourceZip, string destAddress, string destCity, string destState,
			string destZip, int imageHeight, int imageWidth, double zoom)
		{
			MappingObjects.Route route = null;

			// Build the source and destination addresses
			Talvolia.Belmevel.ServiceAgents.MapPointServices.SearchAddress_s source, destination;

			source = new Talvolia.Belmevel.ServiceAgents.MapPointServices.SearchAddress_s();
			source.Address = sourceAddress;
			source.City = sourceCity;
			source.State = sourceState;
			source.Zip = sourceZip;
			
			destination = new Talvolia.Belmevel.ServiceAgents.MapPointServices.SearchAddress_s();
			destination.Address = destAddress;
			destination.City = destCity;
			destination.State = destState;
			destination.Zip = destZip;

			// Set up the proxy
			ValidateAuthetication();
			ConfigureProxy(this.mapServices);

			try
			{
				route = RouteMapper.MapRoute(mapServices.GetPointToPointDrivingDirections(
					                             source, destination,
					                             imageHeight, imageWidth, zoom, 
					                             ClientConfiguration.ClientVersion, 
					                             ClientConfiguration.UpdaterIniGuid.ToString()));
			}
			catch (Exception ex)
			{
				HandleWebServiceCallError(ex, true);
			}

			return route;
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Get the Map Image of a specified BoundingBox  specified by Latitude and Longitude.
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.Map GetMap(int imageHeight, int imageWidth, double panX, double panY,
			double zoom, double centerLatitude, double centerLongitude)
		{
			MappingObjects.Map map = null;

			ValidateAuthetication();
			ConfigureProxy(this.mapServices);

			try
			{
				MapPointServices.Map_s sMap = mapServices.GetMap(imageHeight, imageWidth, panX, panY, zoom, centerLatitude, centerLongitude);

				map = MapMapper.MapMap(sMap);
			}
			catch (Exception ex)
			{
				HandleWebServiceCallError(ex, true);
			}

			return map;
		}

		/// <summary>
		/// Belmevel Mappoint Webservice Call to Get the Map around an address.
		/// </summary>
		public Talvolia.Belmevel.MappingObjects.Map GetMapTemp(string address, string city, string state, string zip,
			int imageHeight, int imageWidth, DateTime requestedDate, double zoom, double panX, double panY, double radius, int startIndex)
		{
			MappingObjects.Map map = null;



			ValidateAuthetication();
			ConfigureProxy(this.mapServices);

			try
			{
				Talvolia.Belmevel.ServiceAgents.MapPointServices.Map_s sMap = null;
				sMap = mapServices.GetMapTemp(address, city, zip, state, 
					                          imageHeight, imageWidth, Formatters.ConvertDateTimeToEasDateTime(requestedDate, true),
					                          zoom, panX, panY, radius, startIndex, ClientConfiguration.ClientVersion, 
					                          ClientConfiguration.UpdaterIniGuid.ToString());
				
				map = MapMapper.MapMap(sMap);
			}
			catch (Exception ex)
			{
				HandleWebServiceCallError(ex, true);
			}

			return map;
		}

		#endregion
	}

	[XmlTypeAttribute(Namespace="http://www.printcenter.example/FPK_Schema")]
	public enum FileErrorCode {
		
		[XmlEnum("0")]
		Item0,
		
		[XmlEnum("1")]
		Item1,
		
		[XmlEnum("2")]
		Item2,
		
		[XmlEnum("3")]
		Item3,
	}
}
