namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// One step of a route; DriveTime is in seconds and Distance in miles.
	/// </summary>
	public class RouteSegment
	{
		public Map RouteSegmentMap;
		public string Instructions;
		public long DriveTime;
		public double Distance;
	}
}
