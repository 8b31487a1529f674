using System.Drawing;
using System.IO;

namespace Talvolia.Belmevel.MappingObjects
{
	/// <summary>
	/// A map image as the mapping service rendered it.
	/// </summary>
	public class Map
	{
		public string URL;
		public double ZoomLevel;
		public int Scale;
		public int Width;
		public int Height;
		public byte[] Bytes;
		/// <summary>
		/// The centre the map was moved to; the service does not send it, so it stays null.
		/// </summary>
		public LatLong NewCenter;

		/// <summary>
		/// The image decoded from Bytes, or null when there are none.
		/// </summary>
		public Bitmap MapImage
		{
			get
			{
				if (Bytes == null || Bytes.Length == 0)
					return null;
				return new Bitmap(new MemoryStream(Bytes));
			}
		}
	}
}
