using System.Drawing;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// One rendered page: its image and whether it lies in portrait or landscape.
	/// </summary>
	public class RipResult : IRipResult
	{
		private Bitmap _image = null;
		private JAWSOrientation _orientation = JAWSOrientation.Potrait;

		public Bitmap Image
		{
			get { return _image; }
			set { _image = value; }
		}

		public JAWSOrientation orientation
		{
			get { return _orientation; }
			set { _orientation = value; }
		}
	}
}
