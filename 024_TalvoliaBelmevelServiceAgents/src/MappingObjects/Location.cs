namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// An address or a print center found by the mapping service; Distance is in miles from the
	/// searched address.
	/// </summary>
	public class Location
	{
		public double Latitude;
		public double Longitude;
		public double Distance;
		public string AddressLine1;
		public string AddressLine2;
		public string City;
		public string State;
		public string PostalCode;
		public string PhoneNumber;
		public string PhoneExtension;
		public string FaxNumber;
		public string FaxExtension;
		public string Email;
		public string Locale;
		public string BusinessId;
		public string BusinessName;
		public string BusinessUrl;
		public string HoursOfOperation;
		/// <summary>
		/// The number of this location's marker on the results map.
		/// </summary>
		public int MapNumber;
		public CenterAvailability CenterAvailability;

		public LatLong LatLong
		{
			get { return new LatLong(Latitude, Longitude); }
		}
	}
}
