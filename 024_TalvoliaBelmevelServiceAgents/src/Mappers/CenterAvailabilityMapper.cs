/*
 * Converts a CenterAvailability_s from the map-point service into a CenterAvailability object, and
 * returns null for null input. The single-day hours go through
 * PrintLocationHoursMapper.MapPrintLocationHour and the week's open times through
 * MapPrintLocationHours. The remaining three fields are copied as they are.
 */
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Maps a CenterAvailability web services object to a CenterAvailability mapping object.
	/// </summary>
	internal class CenterAvailabilityMapper
	{
		#region Internal Methods

		internal static CenterAvailability MapCenterAvailability(CenterAvailability_s centerAvailability)
		{
			CenterAvailability mappedAvailability = null;
			
			if(centerAvailability != null)
			{
				mappedAvailability = new CenterAvailability();

				mappedAvailability.PrintLocationHours = 
					PrintLocationHoursMapper.MapPrintLocationHour(centerAvailability.PrintLocationHours);

				mappedAvailability.OpenTimeForWeek = 
					PrintLocationHoursMapper.MapPrintLocationHours(centerAvailability.OpenTimeForWeek);

				mappedAvailability.Available = centerAvailability.Available;
				mappedAvailability.Comments = centerAvailability.Comments;
				mappedAvailability.AvailabilityReasonCode = centerAvailability.AvailabilityReasonCode;
			}

			return mappedAvailability;
		}
		#endregion
	}
}
