/*
 * Converts service route segments, each with its own map, into RouteSegment objects, either singly
 * or as an array.
 */
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for RouteSegmentMapper.
	/// </summary>
	internal class RouteSegmentMapper
	{
		internal static RouteSegment MapRouteSegment (RouteSegment_s routeSegment)
		{
			RouteSegment routeSegmentMapped = null;
			if (routeSegment != null)
			{
				routeSegmentMapped = new RouteSegment();
				// Each segment's map is mapped separately and is null when the service sent none.
				routeSegmentMapped.RouteSegmentMap = MapMapper.MapMap(routeSegment.RouteSegmentMap);
				routeSegmentMapped.Instructions = routeSegment.Instructions;
				routeSegmentMapped.DriveTime = routeSegment.DriveTime;
				routeSegmentMapped.Distance = routeSegment.Distance;
			}
			return routeSegmentMapped;
		}

		internal static RouteSegment[] MapRouteSegments (RouteSegment_s[] routeSegments)
		{
			// A null array maps to null, while an empty array maps to an empty array. Otherwise
			// the output keeps the input's length and order, and null elements stay null.
			if (routeSegments == null)
			{
				return null;
			}
			RouteSegment[] mappedRouteSegments = new RouteSegment[routeSegments.Length];

			if (routeSegments.Length > 0)
			{
				for (int i = 0; i < routeSegments.Length; i++)
				{
					mappedRouteSegments[i] = MapRouteSegment(routeSegments[i]);
				}
			}
			
			return mappedRouteSegments;
		}
	}
}
