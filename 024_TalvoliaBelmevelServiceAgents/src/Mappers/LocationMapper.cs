/*
 * Copies MapPoint location records (Location_s) into the application's Location objects, either
 * one at a time or a whole array. A null input gives a null output at both levels. Nested center
 * availability goes through CenterAvailabilityMapper.
 */
using System;
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for LocationMapper.
	/// </summary>
	internal class LocationMapper
	{
		internal static Location MapLocation (Location_s location)
		{
			// The result stays null when the source is null, so a missing location remains missing
			// after mapping.
			Location mappedLocation = null;
			if(location != null)
			{
				mappedLocation = new Location();
				// Coordinates, address, contact and business fields are copied one for one,
				// without conversion.
				mappedLocation.Latitude = location.Latitude;
				mappedLocation.Longitude = location.Longitude;
				mappedLocation.AddressLine1 = location.AddressLine1;
				mappedLocation.AddressLine2 = location.AddressLine2;
				mappedLocation.City = location.City;
				mappedLocation.Distance = location.Distance;
				mappedLocation.State = location.State;
				mappedLocation.PostalCode = location.PostalCode;
				mappedLocation.PhoneNumber = location.PhoneNumber;
				mappedLocation.PhoneExtension = location.PhoneExtension;
				mappedLocation.FaxNumber = location.FaxNumber;
				mappedLocation.FaxExtension = location.FaxExtension;
				mappedLocation.Email = location.Email;
				mappedLocation.Locale = location.Locale;
                mappedLocation.BusinessId = location.BusinessId;
                mappedLocation.BusinessName = location.BusinessName;
                mappedLocation.BusinessUrl = location.BusinessUrl;
                mappedLocation.MapNumber = location.MapNumber;
                mappedLocation.HoursOfOperation = location.HoursOfOperation;
                mappedLocation.CenterAvailability = CenterAvailabilityMapper.MapCenterAvailability(location.CenterAvailability);
			}
			return mappedLocation;
		}

		/// <summary>
		/// Maps an array of Location_s objects into an array of Location objects
		/// </summary>
		/// <param name="locations">Array of Location_s objects</param>
		/// <returns>Array of Location objects</returns>
		internal static Location[] MapLocations (Location_s[] locations)
		{
			// A null array maps to null rather than to an empty array, so callers must check for
			// null.
			if (locations == null)
			{
				return null;
			}
			// The output has the same length and order as the input, and a null element stays null
			// at its index. An empty input yields an empty array because the loop never runs.
			Location[] mappedLocations = new Location[locations.Length];

			if (locations.Length > 0)
			{
				for (int i = 0; i < locations.Length; i++)
				{
					mappedLocations[i] = MapLocation(locations[i]);
				}
			}

			return mappedLocations;
		}
	}
}
