using System;
using System.IO;
using System.Threading;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.CommonSecurity;
using Talvolia.Belmevel.MappingObjects;
using Talvolia.Belmevel.Net;
using Talvolia.Belmevel.ServiceAgents;
using Talvolia.Belmevel.ServiceStandIn;
using Xunit;

namespace Talvolia.Belmevel.Tests
{
	public class ServiceAgentTests
	{
		// The stand-in the test config points agentK* at, started before the first test.
		internal static readonly StandIn services;

		static ServiceAgentTests()
		{
			services = Started(8741);
		}

		private static StandIn Started(int port)
		{
			StandIn standIn = new StandIn(port, Path.GetDirectoryName(new Uri(typeof(StandIn).Assembly.CodeBase).LocalPath), TimeSpan.FromMinutes(60));
			standIn.Start();
			return standIn;
		}

		private class SyncTimes : ISyncTimes
		{
			public DateTime ServerTime { get; set; }
			public DateTime PriraVikCutoffTime { get; set; }
			public DateTime PriraVikBranchTime { get; set; }
		}

		[Fact]
		public void SyncTimesComeFromTheServerClockAndANewAgentKeepsTheTicket()
		{
			SyncTimes times = new SyncTimes();
			new WebServiceAgent().GetSyncTimes(times);
			string ticket = ServicesAgent.SecurityTickets.CurrentTicket;
			new WebServiceAgent();

			Assert.InRange(times.ServerTime, DateTime.Now.AddMinutes(-1), DateTime.Now);
			Assert.Equal(new TimeSpan(17, 0, 0), times.PriraVikCutoffTime.TimeOfDay);
			Assert.NotNull(ticket);
			Assert.Equal(ticket, ServicesAgent.SecurityTickets.CurrentTicket);
		}

		[Fact]
		public void StoreSearchFromAZipPagesTheNearestStores()
		{
			WebServiceAgent agent = new WebServiceAgent();
			DateTime tuesdayNoon = new DateTime(2024, 1, 2, 12, 0, 0);
			LocationResult first = agent.FindNearbyLocations("", "", "TX", "75201", 300, 400, tuesdayNoon);
			LocationResult second = agent.FindNearbyLocations("", "", "TX", "75201", 300, 400, tuesdayNoon, 1, 0, 0, 50, 10);

			Assert.Equal(13, first.TotalNumberOfLocations);
			Assert.Equal(10, first.NearbyLocations.Length);
			Assert.Equal("1002", first.NearbyLocations[0].BusinessId);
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
			Assert.Equal(miles, route.DriveDistance, 6);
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
			string id = new FileUploadAgent().UploadFile1("report.kdf", new MemoryStream(bytes));

			Assert.Equal(bytes, services.Uploaded(id));
		}

		[Fact]
		public void WatcherReportsDisconnectedWhenTheServicesStop()
		{
			StandIn standIn = Started(8742);
			IConnectionWatcher watcher = NetDetectionFactory.CreateWatcherHybrid(new Uri("http://127.0.0.1:8742/"));
			watcher.PollingInterval = TimeSpan.FromMilliseconds(200);
			ConnectionState state = ConnectionState.Disconnected;
			AutoResetEvent changed = new AutoResetEvent(false);
			watcher.ConnectionStateChanged += delegate(object sender, ConnStateEventArgs e) { state = e.State; changed.Set(); };

			watcher.Start();
			Assert.True(changed.WaitOne(10000));
			Assert.Equal(ConnectionState.Connected, state);
			standIn.Stop();
			Assert.True(changed.WaitOne(10000));
			watcher.Stop();
			Assert.Equal(ConnectionState.Disconnected, state);
		}
	}
}
