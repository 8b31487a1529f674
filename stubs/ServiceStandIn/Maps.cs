// The mapping services of the stand-in (see StandIn.cs): addresses are found in stores.txt,
// distances are great-circle miles, routes go north-south then east-west, and maps are drawn
// with System.Drawing. A map's zoom is its height in degrees of latitude; panX and panY move
// its centre by that many map widths and heights.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.Web.Services;

namespace Talvolia.Belmevel.ServiceStandIn
{
	public partial class StandIn
	{
		/// <summary>
		/// Serves store searches, maps and driving directions from the zip and store records that
		/// LoadStores reads into zips and stores. Each public method passes CheckTicket first,
		/// either directly or through FindNearbyLocations. Geocode resolves an address and At
		/// resolves coordinates; Nearby ranks the stores, with a week of hours from Availability;
		/// and Draw makes the picture in every result. Every location handed out is rebuilt through
		/// Copy, so the distances and map numbers set on it are not written into the loaded
		/// records.
		/// </summary>
		private const int PAGE_SIZE = 10;
		private const double MILES_PER_DEGREE = 69.0;
		private const double MILES_PER_HOUR = 30.0;

		/// <summary>
		/// Zip records in file order; Geocode keeps the first one that matches, so for duplicates
		/// the earlier line wins.
		/// </summary>
		private ArrayList zips = new ArrayList();
		private ArrayList stores = new ArrayList();

		/// <summary>
		/// Opens and Closes are minutes after midnight; ClosedDays holds day numbers 1 (Sunday) to
		/// 7 wrapped in commas.
		/// </summary>
		private class Store
		{
			public Location_s Location = new Location_s();
			public int Opens, Closes;
			public string ClosedDays;
		}

		/// <summary>
		/// Each line is split on '|' and its first field picks the record kind; lines of any other
		/// kind are skipped, and a known kind with too few fields throws IndexOutOfRangeException.
		/// </summary>
		private void LoadStores()
		{
			foreach (string line in System.IO.File.ReadAllLines(DataFile("stores.txt")))
			{
				string[] f = line.Split('|');
				if (f[0] == "zip")
				{
					Location_s zip = new Location_s();
					zip.PostalCode = f[1];
					zip.City = f[2];
					zip.State = f[3];
					zip.Latitude = double.Parse(f[4], CultureInfo.InvariantCulture);
					zip.Longitude = double.Parse(f[5], CultureInfo.InvariantCulture);
					zips.Add(zip);
				}
				else if (f[0] == "store")
				{
					Store store = new Store();
					Location_s l = store.Location;
					l.BusinessId = f[1];
					l.BusinessName = f[2];
					l.AddressLine1 = f[3];
					l.City = f[4];
					l.State = f[5];
					l.PostalCode = f[6];
					l.Latitude = double.Parse(f[7], CultureInfo.InvariantCulture);
					l.Longitude = double.Parse(f[8], CultureInfo.InvariantCulture);
					l.PhoneNumber = f[9];
					store.Opens = int.Parse(f[10]);
					store.Closes = int.Parse(f[11]);
					// "1,7" becomes ",1,7,", so searching for ",1," cannot also hit a day such as
					// 11.
					store.ClosedDays = "," + f[12] + ",";
					// With Opens 540 and Closes 1290 this gives "09:00 - 21:30".
					l.HoursOfOperation = Minutes(store.Opens) + " - " + Minutes(store.Closes);
					stores.Add(store);
				}
			}
		}

		/// <summary>
		/// 545 gives 9 and 5, so "09:05"; values of 1440 or more show an hour of 24 or above.
		/// </summary>
		private static string Minutes(int minutes)
		{
			return (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
		}

		/// <summary>
		/// Throws NoNearbyLocationsFoundException only when no store lies in the radius at all; a
		/// startIndex past the end gives an empty page instead. With 23 stores and startIndex 20,
		/// count is 3 and the stores get MapNumbers 21 to 23.
		/// </summary>
		public LocationResult_s FindNearbyLocations(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId)
		{
			CheckTicket();
			LocationResult_s result = new LocationResult_s();
			result.SourceLocation = Geocode(address, city, stateAbbrv, zip);
			ArrayList near = Nearby(result.SourceLocation, radius, DateTime.Parse(requestedDate, CultureInfo.InvariantCulture));
			if (near.Count == 0)
				throw new NoNearbyLocationsFoundException();
			int count = Math.Max(0, Math.Min(PAGE_SIZE, near.Count - startIndex));
			result.NearbyLocations = (Location_s[])near.GetRange(Math.Min(startIndex, near.Count), count).ToArray(typeof(Location_s));
			for (int i = 0; i < count; i++)
				result.NearbyLocations[i].MapNumber = startIndex + i + 1;
			result.TotalNumberOfLocations = near.Count;
			result.NumberOfLocations = count;
			result.IndexOfResults = startIndex;
			// The radius is truncated, so 7.9 is reported as 7.
			result.SearchRadius = (int)radius;
			// The map is centred on the source and shows only this page's stores.
			result.ResultsMap = Draw(result.SourceLocation.Latitude, result.SourceLocation.Longitude, imageToRenderHeight, imageToRenderWidth, zoom, panX, panY, result.SourceLocation, result.NearbyLocations, null);
			return result;
		}

		/// <summary>
		/// Runs the whole search and keeps only its map, so it throws the same exceptions.
		/// </summary>
		public Map_s GetMapTemp(string address, string city, string zip, string stateAbbrv, int imageToRenderHeight, int imageToRenderWidth, string requestedDate, double zoom, double panX, double panY, double radius, int startIndex, string clientVersion, string clientId)
		{
			return FindNearbyLocations(address, city, zip, stateAbbrv, imageToRenderHeight, imageToRenderWidth, requestedDate, zoom, panX, panY, radius, startIndex, clientVersion, clientId).ResultsMap;
		}

		/// <summary>
		/// Passes double.MaxValue as the radius so every store is drawn, nearest to the centre
		/// first. Their MapNumber stays 0, so Draw numbers them 1, 2, ... in that order, and no
		/// source square is drawn.
		/// </summary>
		public Map_s GetMap(int imageHeight, int imageWidth, double panX, double panY, double zoom, double lastCenterLatitude, double lastCenterLongitude)
		{
			CheckTicket();
			Location_s centre = new Location_s();
			centre.Latitude = lastCenterLatitude;
			centre.Longitude = lastCenterLongitude;
			Location_s[] all = (Location_s[])Nearby(centre, double.MaxValue, DateTime.Now).ToArray(typeof(Location_s));
			return Draw(lastCenterLatitude, lastCenterLongitude, imageHeight, imageWidth, zoom, panX, panY, null, all, null);
		}

		public Route_s GetDrivingDirections(double startLatitude, double startLongitude, double endLatitude, double endLongitude, int mapHeight, int mapWidth, double zoom, string clientVersion, string clientId)
		{
			CheckTicket();
			// At snaps each end to a store within 0.01 mile, so directions between store
			// coordinates name the stores.
			return Directions(At(startLatitude, startLongitude), At(endLatitude, endLongitude), mapHeight, mapWidth, zoom);
		}

		public Route_s GetPointToPointDrivingDirections(SearchAddress_s sourceAddress, SearchAddress_s destAddress, int mapHeight, int mapWidth, double zoom, string clientVersion, string clientId)
		{
			CheckTicket();
			return Directions(Geocode(sourceAddress.Address, sourceAddress.City, sourceAddress.State, sourceAddress.Zip),
				Geocode(destAddress.Address, destAddress.City, destAddress.State, destAddress.Zip), mapHeight, mapWidth, zoom);
		}

		/// <summary>
		/// A store at that address, else the zip, else the city; else the address can't be
		/// resolved.
		/// </summary>
		private Location_s Geocode(string address, string city, string state, string zip)
		{
			// A store matches only on its address line together with either the zip or both city
			// and state, compared through Same. For example, address "12 Main St" with a blank
			// zip, city "Springfield" and state "il" matches a store at "12 main st", Springfield,
			// IL.
			foreach (Store store in stores)
			{
				if (Same(store.Location.AddressLine1, address) && (Same(store.Location.PostalCode, zip) || Same(store.Location.City, city) && Same(store.Location.State, state)))
					return Copy(store.Location);
			}
			Location_s found = null;
			foreach (Location_s z in zips)
			{
				// The null check keeps the first matching zip record.
				if (found == null && (Same(z.PostalCode, zip) || Same(z.City, city) && Same(z.State, state)))
					found = z;
			}
			if (found == null)
				throw new UnresolvableAddressException();
			Location_s location = Copy(found);
			// The zip record's copy carries the caller's address line, which may be null.
			location.AddressLine1 = address;
			return location;
		}

		private Location_s At(double latitude, double longitude)
		{
			foreach (Store store in stores)
			{
				if (Miles(store.Location.Latitude, store.Location.Longitude, latitude, longitude) < 0.01)
					return Copy(store.Location);
			}
			Location_s location = new Location_s();
			location.Latitude = latitude;
			location.Longitude = longitude;
			return location;
		}

		/// <summary>
		/// Ignores case and surrounding spaces; a null or blank value never equals anything, so an
		/// empty zip cannot match an empty field.
		/// </summary>
		private static bool Same(string a, string b)
		{
			return a != null && b != null && a.Trim().Length > 0 && string.Compare(a.Trim(), b.Trim(), true) == 0;
		}

		/// <summary>
		/// Rebuilds the location by deserializing the text that Text writes.
		/// </summary>
		private static Location_s Copy(Location_s l)
		{
			return (Location_s)Serializer(typeof(Location_s), "Location", "").Deserialize(new StringReader(Text(l)));
		}

		private static string Text(Location_s l)
		{
			StringWriter w = new StringWriter();
			Serializer(typeof(Location_s), "Location", "").Serialize(w, l);
			return w.ToString();
		}

		/// <summary>
		/// The stores within the radius of the source, nearest first, with their distance and
		/// whether they are open at the requested time.
		/// </summary>
		private ArrayList Nearby(Location_s source, double radius, DateTime requested)
		{
			ArrayList near = new ArrayList();
			foreach (Store store in stores)
			{
				Location_s l = Copy(store.Location);
				// The distance is rounded to 0.1 mile before the radius test, so a store 4.96
				// miles away counts as 5.0 and is kept for a radius of 5.
				l.Distance = Math.Round(Miles(source.Latitude, source.Longitude, l.Latitude, l.Longitude), 1);
				if (l.Distance > radius)
					continue;
				l.CenterAvailability = Availability(store, requested);
				int at = 0;
				// Insertion keeps the list ordered by distance; the <= moves past equal distances,
				// so ties stay in file order.
				while (at < near.Count && ((Location_s)near[at]).Distance <= l.Distance)
					at++;
				near.Insert(at, l);
			}
			return near;
		}

		private static CenterAvailability_s Availability(Store store, DateTime requested)
		{
			CenterAvailability_s availability = new CenterAvailability_s();
			availability.OpenTimeForWeek = new PrintLocationHours_s[7];
			// Steps back DayOfWeek days to that week's Sunday; a Wednesday goes back 3 days.
			DateTime sunday = requested.Date.AddDays(-(int)requested.DayOfWeek);
			for (int day = 1; day <= 7; day++)
			{
				PrintLocationHours_s hours = new PrintLocationHours_s();
				bool closed = store.ClosedDays.IndexOf("," + day + ",") >= 0;
				hours.BranchId = store.Location.BusinessId;
				hours.DayOfWeek = day;
				hours.DateApplied = sunday.AddDays(day - 1);
				hours.OpenStatus = closed ? 0 : 1;
				hours.StartTimeInMinutes = closed ? 0 : store.Opens;
				hours.EndTimeInMinutes = closed ? 0 : store.Closes;
				hours.EffectiveStartDate = hours.DateApplied;
				hours.EffectiveEndDate = hours.DateApplied.AddDays(1);
				availability.OpenTimeForWeek[day - 1] = hours;
			}
			// DayOfWeek counts Sunday as 0, so index 0 is entry day 1. For a Wednesday at 18:30,
			// minute is 1110; with hours 540 to 1080 the store is unavailable with code 2, or with
			// code 1 if ClosedDays contains 4. The closing minute itself counts as closed.
			PrintLocationHours_s today = availability.OpenTimeForWeek[(int)requested.DayOfWeek];
			int minute = (int)requested.TimeOfDay.TotalMinutes;
			availability.PrintLocationHours = today;
			availability.Available = today.OpenStatus == 1 && minute >= today.StartTimeInMinutes && minute < today.EndTimeInMinutes;
			availability.AvailabilityReasonCode = availability.Available ? 0 : (today.OpenStatus == 0 ? 1 : 2);
			availability.Comments = availability.Available ? "" : (today.OpenStatus == 0 ? "Closed on that day." : "Closed at that time.");
			return availability;
		}

		/// <summary>
		/// Haversine distance on a sphere of radius 3958.8 miles; one degree of latitude gives
		/// about 69.1 miles.
		/// </summary>
		private static double Miles(double lat1, double lon1, double lat2, double lon2)
		{
			double r = Math.PI / 180;
			double a = Math.Pow(Math.Sin((lat2 - lat1) * r / 2), 2) + Math.Cos(lat1 * r) * Math.Cos(lat2 * r) * Math.Pow(Math.Sin((lon2 - lon1) * r / 2), 2);
			return 3958.8 * 2 * Math.Asin(Math.Sqrt(a));
		}

		/// <summary>
		/// Drives north or south to the destination's latitude, then east or west to it.
		/// </summary>
		private Route_s Directions(Location_s start, Location_s end, int height, int width, double zoom)
		{
			Route_s route = new Route_s();
			route.StartLocation = start;
			route.EndLocation = end;
			ArrayList segments = new ArrayList();
			// The first leg runs along the start's longitude and the second along the end's
			// latitude. A leg under 0.05 mile is left out.
			double northSouth = Miles(start.Latitude, start.Longitude, end.Latitude, start.Longitude);
			double eastWest = Miles(end.Latitude, start.Longitude, end.Latitude, end.Longitude);
			segments.Add(Segment("Depart " + Name(start), 0));
			if (northSouth >= 0.05)
				segments.Add(Segment("Head " + (end.Latitude > start.Latitude ? "north" : "south"), northSouth));
			if (eastWest >= 0.05)
				segments.Add(Segment("Turn " + (end.Longitude > start.Longitude ? "east" : "west"), eastWest));
			segments.Add(Segment("Arrive at " + Name(end), 0));
			route.RouteSegments = (RouteSegment_s[])segments.ToArray(typeof(RouteSegment_s));
			foreach (RouteSegment_s segment in route.RouteSegments)
			{
				// Totals add the rounded segment distances, but times worked from the unrounded
				// miles.
				route.DriveDistance += segment.Distance;
				route.DriveTime += segment.DriveTime;
			}
			// The map height in degrees is at least zoom, and otherwise 1.3 times the larger span.
			// Longitude is scaled by height over width: a latitude gap of 0.2, a longitude gap of
			// 0.5 and a 600 by 300 map give 0.25, hence 0.325.
			double span = Math.Max(zoom, 1.3 * Math.Max(Math.Abs(end.Latitude - start.Latitude), Math.Abs(end.Longitude - start.Longitude) * height / Math.Max(width, 1)));
			route.RouteMap = Draw((start.Latitude + end.Latitude) / 2, (start.Longitude + end.Longitude) / 2, height, width, span, 0, 0, start, new Location_s[] { end }, route);
			return route;
		}

		/// <summary>
		/// For 4.26 miles: Distance 4.3, the text ends "for 4.3 mi", and DriveTime is round(4.26 /
		/// 30 * 3600) = 511 seconds.
		/// </summary>
		private static RouteSegment_s Segment(string instructions, double miles)
		{
			RouteSegment_s segment = new RouteSegment_s();
			segment.Distance = Math.Round(miles, 1);
			segment.Instructions = instructions + (miles > 0 ? " for " + segment.Distance.ToString("0.0", CultureInfo.InvariantCulture) + " mi" : "");
			segment.DriveTime = (long)Math.Round(miles / MILES_PER_HOUR * 3600);
			return segment;
		}

		private static string Name(Location_s l)
		{
			// Gives "name, address" for a store, the address line for a geocoded place, or else
			// the coordinates such as "40.0000, -75.5000".
			return l.BusinessName != null ? l.BusinessName + ", " + l.AddressLine1 : (l.AddressLine1 != null ? l.AddressLine1 : l.Latitude.ToString("0.0000", CultureInfo.InvariantCulture) + ", " + l.Longitude.ToString("0.0000", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// A PNG map of height degrees of latitude around the centre, with the source as a
		/// square, the locations as numbered circles and the route as a line.
		/// </summary>
		private static Map_s Draw(double latitude, double longitude, int height, int width, double zoom, double panX, double panY, Location_s source, Location_s[] locations, Route_s route)
		{
			// Sizes of 0 or below become 1, so the Bitmap can be made and perPixel stays finite.
			height = Math.Max(height, 1);
			width = Math.Max(width, 1);
			// Degrees of latitude per pixel: zoom 0.2 on a height of 400 gives 0.0005, and Scale
			// becomes round(0.2 * 69) = 14.
			double perPixel = zoom / height;
			// Longitude is shrunk by the cosine of the unpanned centre latitude so that east and
			// west are drawn at the same ground scale as north and south.
			double lonScale = Math.Cos(latitude * Math.PI / 180);
			double centreLat = latitude + panY * zoom;
			double centreLon = longitude + panX * width * perPixel / lonScale;
			Map_s map = new Map_s();
			map.ZoomLevel = zoom;
			map.Width = width;
			map.Height = height;
			map.PanX = panX;
			map.PanY = panY;
			map.Scale = (int)Math.Round(zoom * MILES_PER_DEGREE);
			using (Bitmap bitmap = new Bitmap(width, height))
			using (Graphics g = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericSansSerif, 8))
			{
				g.Clear(Color.FromArgb(236, 232, 220));
				PointF[] points = new PointF[locations == null ? 0 : locations.Length];
				for (int i = 0; i < points.Length; i++)
					points[i] = new PointF((float)(width / 2 + (locations[i].Longitude - centreLon) * lonScale / perPixel), (float)(height / 2 - (locations[i].Latitude - centreLat) / perPixel));
				if (source != null)
				{
					PointF from = new PointF((float)(width / 2 + (source.Longitude - centreLon) * lonScale / perPixel), (float)(height / 2 - (source.Latitude - centreLat) / perPixel));
					// The route line drops straight from the source to the first location's row
					// and then runs across to it, matching the north-then-east legs.
					if (route != null && points.Length > 0)
						g.DrawLines(new Pen(Color.RoyalBlue, 3), new PointF[] { from, new PointF(from.X, points[0].Y), points[0] });
					g.FillRectangle(Brushes.Firebrick, from.X - 4, from.Y - 4, 8, 8);
				}
				for (int i = 0; i < points.Length; i++)
				{
					// A MapNumber of 0 falls back to the location's position in the array.
					string number = (locations[i].MapNumber > 0 ? locations[i].MapNumber : i + 1).ToString();
					SizeF size = g.MeasureString(number, font);
					// The badge is at least 14 pixels wide and widens for longer numbers.
					float across = Math.Max(14, size.Width + 2);
					g.FillEllipse(Brushes.Navy, points[i].X - across / 2, points[i].Y - 7, across, 14);
					g.DrawString(number, font, Brushes.White, points[i].X - size.Width / 2, points[i].Y - size.Height / 2);
				}
				MemoryStream png = new MemoryStream();
				bitmap.Save(png, ImageFormat.Png);
				map.Bytes = png.ToArray();
			}
			return map;
		}
	}
}
