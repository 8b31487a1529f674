namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// One page of the locations near a searched address, with the map that shows them.
	/// </summary>
	public class LocationResult
	{
		public Location SourceLocation;
		public Map ResultsMap;
		public Location[] NearbyLocations;
		public int TotalNumberOfLocations;
		public int NumberOfLocations;
		public int IndexOfResults;
		public int SearchRadius;
	}
}
