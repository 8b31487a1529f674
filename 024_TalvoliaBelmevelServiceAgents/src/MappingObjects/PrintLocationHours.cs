using System;

namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// A print center's hours for one day; DayOfWeek runs from 1 (Sunday) to 7 (Saturday) and the
	/// times are minutes after midnight.
	/// </summary>
	public class PrintLocationHours
	{
		public int OpenStatus;
		public string BranchId;
		public int DayOfWeek;
		public DateTime DateApplied;
		public int StartTimeInMinutes;
		public int EndTimeInMinutes;
		public string Comment;
		public string TimezoneId;
		public DateTime EffectiveStartDate;
		public DateTime EffectiveEndDate;
		public string HoursType;
		public string ScheduleType;
	}
}
