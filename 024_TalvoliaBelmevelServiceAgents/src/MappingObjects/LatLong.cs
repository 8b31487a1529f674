namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// A point on the map in degrees.
	/// </summary>
	public class LatLong
	{
		public double Latitude;
		public double Longitude;

		public LatLong()
		{
		}

		public LatLong(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}
	}
}
