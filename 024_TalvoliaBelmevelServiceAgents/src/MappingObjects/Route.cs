namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// Driving directions; DriveTime is in seconds and DriveDistance in miles.
	/// </summary>
	public class Route
	{
		public Location StartLocation;
		public Location EndLocation;
		public Map RouteMap;
		public RouteSegment[] RouteSegments;
		public long DriveTime;
		public double DriveDistance;
	}
}
