/*
 * Calls the web service agents, the Pricer and the Placer against a local StandIn service and
 * checks what they return: server times and tickets, prices in the units each level keeps,
 * delivery charges, store searches and directions, uploads and connection watching. The static
 * constructor starts one StandIn on port 8741 before any test here runs, and other test classes
 * force that constructor so they reach the same service. PickupOrder builds a priced-ready order
 * and Priced waits for the Pricer's completion event, so most pricing tests only vary the order.
 * The watcher test starts a second StandIn on its own port, so stopping it leaves the shared one
 * running.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.CommonSecurity;
using Talvolia.Belmevel.MappingObjects;
using Talvolia.Belmevel.Net;
using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.ServiceStandIn;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	/// <summary>
	/// Tests of the agents that talk to the services; they read the shared StandIn through the
	/// static field.
	/// </summary>
	public class ServiceAgentTests
	{
		// The stand-in the test config points agentK* at, started before the first test.
		internal static readonly StandIn services;

		/// <summary>
		/// Runs once, before the first use of this class, so the service is listening before any
		/// agent call here or in a class that forces this constructor.
		/// </summary>
		static ServiceAgentTests()
		{
			services = Started(8741);
		}

		private static StandIn Started(int port)
		{
			// Serves from the folder holding the StandIn assembly, whose path comes from its
			// CodeBase URI.
			StandIn standIn = new StandIn(port, Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath), TimeSpan.FromMinutes(60));
			standIn.Start();
			return standIn;
		}

		// An order of one copy of each document, picked up at store 1002 by a customer in the given state.
		private static Order PickupOrder(string state, params int[] pages)
		{
			// Each page count becomes a document in one shipment, so PickupOrder("TX", 3, 5) gives
			// two documents of 3 and 5 pages.
			Order order = new Order();
			IShipment shipment = order.AddNewShipment();
			foreach (int count in pages)
			{
				Document document = new Document();
				document.AddNewContent(BusinessObjectTests.WritePdf(count)).Name = count + " pages";
				shipment.AddNewShipmentItem(document);
			}
			shipment.ShippingType = ShippingType.Pickup;
			TalvoliaProductionLocation store = new TalvoliaProductionLocation();
			store.StoreNumber = "1002";
			shipment.CurrentDeliveryMethod.ProductionLocation = store;
			// The produce-by date is set a day ahead of the current time.
			shipment.CurrentDeliveryMethod.ProduceByDate = DateTime.Now.AddDays(1);
			shipment.Recipient.FirstName = "Ann";
			shipment.Recipient.LastName = "Lee";
			shipment.Recipient.Address.Phone = "2145550100";
			shipment.Recipient.Address.Email = "ann@example.com";
			shipment.Recipient.Address.State = state;
			return order;
		}

		// Prices the order as the order forms do, through 015's Pricer, and returns what PriceComplete reports.
		private static PricerAsyncCompleteEventArgs Priced(IOrder order)
		{
			// The completion event may be raised on another thread; the result is read only after
			// the wait handle is set.
			PricerAsyncCompleteEventArgs result = null;
			ManualResetEvent done = new ManualResetEvent(false);
			Pricer pricer = new Pricer();
			pricer.PriceComplete += delegate(object sender, PricerAsyncCompleteEventArgs e) { result = e; done.Set(); };
			pricer.Price(order, null, false, new CancelObject());
			// Fails the test if pricing does not complete within 30 seconds.
			Assert.True(done.WaitOne(30000));
			return result;
		}

		[Fact]
		public void SyncTimesComeFromTheServerClockAndANewAgentKeepsTheTicket()
		{
			SyncTimes times = new SyncTimes();
			// The first call logs in; the ticket is read after it, and constructing a second agent
			// must leave it unchanged.
			new WebServiceAgent().GetSyncTimes(times);
			string ticket = ServicesAgent.SecurityTickets.CurrentTicket;
			new WebServiceAgent();

			Assert.InRange(times.ServerTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
			// Only the time of day of the cutoff is checked: 17:00.
			Assert.Equal(new TimeSpan(17, 0, 0), times.PriraVikCutoffTime.TimeOfDay);
			Assert.NotNull(ticket);
			Assert.Equal(ticket, ServicesAgent.SecurityTickets.CurrentTicket);
		}

		[Fact]
		public void OrderOfTwoDocumentsIsPricedFromThePriceTableAtFourDecimals()
		{
			Order order = PickupOrder("TX", 3, 5);
			PricerAsyncCompleteEventArgs priced = Priced(order);

			// Colour, single-sided letter: 0.59 a sheet; 8.25% Texas tax on 4.72; pickup free. A document's price
			// stays in the server's four implied decimals, which the order grid and the summary divide out.
			IShipment shipment = (IShipment)order.Shipments[0];
			Assert.Null(priced.Exception);
			// Worked through: 3 pages at 0.59 is 1.77, kept with four implied decimals as 17700.
			Assert.Equal(17700m, ((IShipmentItem)shipment.ShipmentItems[0]).Document.PrintPrice.PrintPrice);
			// The shipment sums all 8 pages: 8 × 0.59 = 4.72.
			Assert.Equal(4.72m, shipment.PrintPrice.PrintPrice);
			// 8.25% of 4.72 is 0.3894, and 4.72 + 0.3894 gives the 5.1094 total on the next line.
			Assert.Equal(0.3894m, shipment.PrintPrice.PrintTax);
			Assert.Equal(5.1094m, shipment.TotalPrice);
			Assert.Equal(1.0, order.MinimumAllowableOrderAmount);
		}

		[Fact]
		public void ShippedOrderIsChargedItsPriorityOrOnlyPackingWhenBilledToTheUsersCourierAccount()
		{
			Order order = PickupOrder("TX", 3, 5);
			IShipment shipment = (IShipment)order.Shipments[0];
			shipment.ShippingType = ShippingType.Ship;
			shipment.Recipient.Address.Address1 = "500 Elm St";
			shipment.Recipient.Address.City = "Dallas";
			shipment.Recipient.Address.Zip = "75202";
			// Picks the priority by name; if none matches, the current one stays.
			foreach (IPriorityType priority in shipment.PriraVikDeliveryMethod.Priority.AvailablePriorityTypes)
			{
				if (priority.Name == "STANDARD_OVERNIGHT")
					shipment.PriraVikDeliveryMethod.Priority = priority;
			}
			Assert.Null(Priced(order).Exception);
			// The overnight charge is billed in full and nothing is estimated for a courier
			// account.
			Assert.Equal(14.50m, shipment.DeliveryPrice.DeliveryPrice);
			Assert.Equal(0m, shipment.DeliveryPrice.EstThirdPartyDeliveryPrice);

			foreach (IPriorityType priority in shipment.PriraVikDeliveryMethod.Priority.AvailablePriorityTypes)
			{
				if (priority.Name == "GROUND")
					shipment.PriraVikDeliveryMethod.Priority = priority;
			}
			// With the user's courier account number set, the charge drops to 3.00, and 6.95 is
			// only reported as the estimated third-party price.
			shipment.PriraVikDeliveryMethod.AccountNumber = "123456789";
			Assert.Null(Priced(order).Exception);
			Assert.Equal(3.00m, shipment.DeliveryPrice.DeliveryPrice);
			Assert.Equal(6.95m, shipment.DeliveryPrice.EstThirdPartyDeliveryPrice);
		}

		[Fact]
		public void PickupWithoutAStoreIsRefusedBeforePricing()
		{
			Order order = PickupOrder("TX", 1);
			((IShipment)order.Shipments[0]).CurrentDeliveryMethod.ProductionLocation = null;

			// This failure is thrown from Price itself, before any completion event, unlike the
			// minimum check below.
			Assert.Throws<Talvolia.Belmevel.Exceptions.DeliveryMethodNotDefinedException>(() => new Pricer().Price(order, null, false, new CancelObject()));
		}

		[Fact]
		public void OrderUnderTheMinimumIsReportedToThePricersCaller()
		{
			// Too small an order does not throw from Price; the exception comes back in the
			// completion event arguments.
			Assert.IsType<Talvolia.Belmevel.Exceptions.MinimumOrderAmountNotMet>(Priced(PickupOrder("CA", 1)).Exception);
		}

		[Fact]
		public void PlacedOrderIsSubmittedWithItsUploadedFilesAndGetsAnOrderNumber()
		{
			Order order = PickupOrder("TX", 2, 4);
			ArrayList reports = new ArrayList();
			ManualResetEvent done = new ManualResetEvent(false);
			Placer placer = new Placer();
			placer.UploadStatusChanged += delegate(object sender, UploadStatusEventArgs e)
			{
				// Progress events may arrive on another thread, so additions are locked.
				lock (reports)
					reports.Add(e.Exception != null ? (object)e.Exception : e.PercentComplete);
				// Completion is either an exception or 100 percent.
				if (e.Exception != null || e.PercentComplete == 100)
					done.Set();
			};
			placer.PlaceOrder(order, order.GetAppInstance());

			Assert.True(done.WaitOne(30000));
			// Expects exactly three reports, in equal thirds, with no repeats or extra steps.
			Assert.Equal(new object[] { 100.0 / 3, 200.0 / 3, 100.0 }, reports.ToArray());
			Assert.StartsWith("GTN", order.GTN);
			IContent content = (IContent)((IDocument)order.Documents[1]).Content[0];
			// The bytes the service holds under the content's server path must equal the encrypted
			// file written locally.
			Assert.Equal(System.IO.File.ReadAllBytes(content.EncryptedFileLocation), services.Uploaded(content.ServerPath));
		}

		[Fact]
		public void AnExpiredTicketIsReportedAndTheNextCallLogsInAgain()
		{
			SyncTimes times = new SyncTimes();
			new WebServiceAgent().GetSyncTimes(times);
			// Expires tickets on the service side, so the next call is made with a ticket that is
			// no longer valid.
			services.ExpireTickets();
			Exception expired = Record.Exception(() => new WebServiceAgent().GetSyncTimes(times));
			// Cleared, so the range check below proves the third call filled it in rather than the
			// first.
			times.ServerTime = DateTime.MinValue;
			new WebServiceAgent().GetSyncTimes(times);

			Assert.IsType<Talvolia.Belmevel.Exceptions.WebServiceServerException>(expired);
			// The agent wraps the ticket failure, and the range check shows the following call
			// logged in again and succeeded.
			Assert.IsType<Talvolia.Belmevel.Web.Services.TicketExpiredException>(expired.InnerException);
			Assert.InRange(times.ServerTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
		}

		[Fact]
		public void DiagnosticsKeepsTheConfiguredFolderAfterAServiceCall()
		{
			new WebServiceAgent().GetSyncTimes(new SyncTimes());

			// Checks the path ends with the configured diagnostics folder.
			Assert.EndsWith("/Talvolia/BelmevelTests/Diagnostics/", new Talvolia.Belmevel.Common.Diagnostics().DiagnosticsPath.AbsolutePath);
		}

		[Fact]
		public void StoreSearchFromAZipPagesTheNearestStores()
		{
			WebServiceAgent agent = new WebServiceAgent();
			DateTime tuesdayNoon = new DateTime(2024, 1, 2, 12, 0, 0);
			LocationResult first = agent.FindNearbyLocations("", "", "TX", "75201", 300, 400, tuesdayNoon);
			// The second call fetches the next page: of 13 locations the first page held 10, so
			// this one starts at index 10 and holds the remaining 3.
			LocationResult second = agent.FindNearbyLocations("", "", "TX", "75201", 300, 400, tuesdayNoon, 1, 0, 0, 50, 10);

			Assert.Equal(13, first.TotalNumberOfLocations);
			Assert.Equal(10, first.NearbyLocations.Length);
			Assert.Equal("1002", first.NearbyLocations[0].BusinessId);
			// Results are ordered by distance, so the first is no farther than the tenth.
			Assert.True(first.NearbyLocations[0].Distance <= first.NearbyLocations[9].Distance);
			Assert.True(first.NearbyLocations[0].CenterAvailability.Available);
			Assert.Equal(400, first.ResultsMap.MapImage.Width);
			Assert.Equal(3, second.NearbyLocations.Length);
			Assert.Equal(10, second.IndexOfResults);
			Assert.Equal("1013", second.NearbyLocations[2].BusinessId);
		}

		[Fact]
		public void DirectionsBetweenTwoStoresAddUpTheirSegments()
		{
			WebServiceAgent agent = new WebServiceAgent();
			Location[] stores = agent.FindNearbyLocations("", "", "TX", "75201", 300, 400, DateTime.Now).NearbyLocations;
			Route route = agent.GetDrivingDirections(stores[0].Latitude, stores[0].Longitude, stores[1].Latitude, stores[1].Longitude, 200, 300, 0.05);

			double miles = 0;
			foreach (RouteSegment segment in route.RouteSegments)
				miles += segment.Distance;
			Assert.Equal(stores[0].BusinessId, route.StartLocation.BusinessId);
			Assert.Equal(stores[1].BusinessId, route.EndLocation.BusinessId);
			// The route's total distance must equal the sum of its segments to six decimal places.
			Assert.Equal(miles, route.DriveDistance, 6);
			// The drive time must be within 60 of 120 per mile; for 3 miles that is 300 to 420.
			Assert.InRange(route.DriveTime, (long)(miles * 120) - 60, (long)(miles * 120) + 60);
			Assert.Equal(300, route.RouteMap.MapImage.Width);
		}

		[Fact]
		public void AnAddressThatCannotBeFoundIsReportedAsUnresolvable()
		{
			Assert.Throws<Talvolia.Belmevel.Exceptions.UnresolvableAddressException>(() =>
				new WebServiceAgent().FindNearbyLocations("1 Nowhere Rd", "Atlantis", "ZZ", "00000", 300, 400, DateTime.Now));
		}

		[Fact]
		public void UploadedFileIsKeptUnderTheIdItReturns()
		{
			byte[] bytes = System.Text.Encoding.ASCII.GetBytes("%KDF-1 two pages");
			// The returned id is the key under which the service keeps the uploaded bytes.
			string id = new FileUploadAgent().UploadFile1("report.kdf", new MemoryStream(bytes));

			Assert.Equal(bytes, services.Uploaded(id));
		}

		[Fact]
		public void WatcherReportsDisconnectedWhenTheServicesStop()
		{
			// A separate StandIn on port 8742, so stopping it leaves the shared one on 8741
			// running for the other tests.
			StandIn standIn = Started(8742);
			IConnectionWatcher watcher = NetDetectionFactory.CreateWatcherHybrid(new Uri("http://127.0.0.1:8742/"));
			// A 200 ms poll lets the watcher notice the change well within the ten-second waits.
			watcher.PollingInterval = TimeSpan.FromMilliseconds(200);
			ConnectionState state = ConnectionState.Disconnected;
			// Auto-reset, so each WaitOne waits for a new state change rather than one already
			// signalled.
			AutoResetEvent changed = new AutoResetEvent(false);
			watcher.ConnectionStateChanged += delegate(object sender, ConnStateEventArgs e) { state = e.State; changed.Set(); };

			watcher.Start();
			Assert.True(changed.WaitOne(10000));
			Assert.Equal(ConnectionState.Connected, state);
			// After the stop, the next change must be a switch back to Disconnected.
			standIn.Stop();
			Assert.True(changed.WaitOne(10000));
			watcher.Stop();
			Assert.Equal(ConnectionState.Disconnected, state);
		}
	}
}
