/*
 * Converts a service route into Route. LocationMapper maps both ends, MapMapper the route map and
 * RouteSegmentMapper the segments. A null input gives null.
 */
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for RouteMapper.
	/// </summary>
	internal class RouteMapper
	{
		internal static Route MapRoute (Route_s route)
		{
			Route mappedRoute = null;
			if (route != null)
			{
				mappedRoute = new Route();
				mappedRoute.StartLocation = LocationMapper.MapLocation(route.StartLocation);
				mappedRoute.EndLocation = LocationMapper.MapLocation(route.EndLocation);
				mappedRoute.RouteMap = MapMapper.MapMap(route.RouteMap);
				mappedRoute.RouteSegments = RouteSegmentMapper.MapRouteSegments(route.RouteSegments);
				// Drive time and distance are copied unchanged, not summed from the segments.
				mappedRoute.DriveTime = route.DriveTime;
				mappedRoute.DriveDistance = route.DriveDistance;
			}
			
			return mappedRoute;
		}
	}
}
