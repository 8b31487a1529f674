/*
 * Converts a MapPoint location search result into LocationResult. LocationMapper handles the
 * source and nearby locations, and MapMapper handles the result map. A null input gives null.
 */
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for LocationResultMapper.
	/// </summary>
	internal class LocationResultMapper
	{
		internal static LocationResult MapLocationResult (LocationResult_s locationResult)
		{
			LocationResult returnResult = null;
			if(locationResult != null)
			{
				returnResult = new LocationResult();
				returnResult.SourceLocation = LocationMapper.MapLocation(locationResult.SourceLocation);
				returnResult.ResultsMap = MapMapper.MapMap(locationResult.ResultsMap);
				// NearbyLocations is null when the service sent none. The counts, index and radius
				// below are copied as reported, not derived from that array.
				returnResult.NearbyLocations = LocationMapper.MapLocations(locationResult.NearbyLocations);
				returnResult.TotalNumberOfLocations = locationResult.TotalNumberOfLocations;
				returnResult.NumberOfLocations = locationResult.NumberOfLocations;
				returnResult.IndexOfResults = locationResult.IndexOfResults;
				returnResult.SearchRadius = locationResult.SearchRadius;
			}
			return returnResult;								
		}
	}
}
