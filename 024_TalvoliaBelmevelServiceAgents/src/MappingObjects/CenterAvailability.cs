namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// Whether a print center can take the order on the requested date, with its hours.
	/// </summary>
	public class CenterAvailability
	{
		public PrintLocationHours PrintLocationHours;
		public PrintLocationHours[] OpenTimeForWeek;
		public bool Available;
		public string Comments;
		public int AvailabilityReasonCode;
	}
}
