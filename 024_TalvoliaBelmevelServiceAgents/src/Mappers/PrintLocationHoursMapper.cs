/*
 * Converts print-location opening-hours records from the service into PrintLocationHours objects,
 * singly or as an array, and copies every field unchanged.
 */
using System;
using Talvolia.Belmevel.ServiceAgents.MapPointServices;
using Talvolia.Belmevel.MappingObjects;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for PrintLocationHoursMapper.
	/// </summary>
	internal class PrintLocationHoursMapper
	{
		internal static PrintLocationHours MapPrintLocationHour(PrintLocationHours_s printLocationHours)
		{
			PrintLocationHours mappedHour = null;
			if(printLocationHours != null)
			{
				mappedHour = new PrintLocationHours();
				// Status, day, minutes-based times, timezone and effective dates are copied as-is,
				// without conversion or validation.
				mappedHour.OpenStatus = printLocationHours.OpenStatus; 
				mappedHour.BranchId = printLocationHours.BranchId;
				mappedHour.DayOfWeek = printLocationHours.DayOfWeek;
				mappedHour.DateApplied = printLocationHours.DateApplied;
				mappedHour.StartTimeInMinutes = printLocationHours.StartTimeInMinutes;
				mappedHour.EndTimeInMinutes = printLocationHours.EndTimeInMinutes;
				mappedHour.Comment = printLocationHours.Comment;
				mappedHour.TimezoneId = printLocationHours.TimezoneId;
				mappedHour.EffectiveStartDate = printLocationHours.EffectiveStartDate;
				mappedHour.EffectiveEndDate = printLocationHours.EffectiveEndDate;
				mappedHour.HoursType = printLocationHours.HoursType;
                mappedHour.ScheduleType = printLocationHours.ScheduleType;
			}
			return mappedHour;
		}

		internal static PrintLocationHours[] MapPrintLocationHours(PrintLocationHours_s[] source)
		{
			if(source == null)
			{
				// Unlike the location and route-segment mappers, a null array yields an empty
				// array here, so callers can loop without a null check.
				return new PrintLocationHours[0];//if there are no results then return empty results
			}
			else
			{
				PrintLocationHours[] results = new PrintLocationHours[source.Length];
				for(int hourPosition = 0; hourPosition < source.Length; hourPosition++)
				{
					// Positions are preserved, and a null record stays null. For example, three
					// records with a null middle one map to hours, null, hours.
					results[hourPosition] = MapPrintLocationHour(source[hourPosition]);
				}
				return results;
			}
		}
	}
}
