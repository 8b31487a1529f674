/*
 * Holds one route result: a map bitmap, which starts null, and a DrivingDirections object, which
 * starts as a new empty instance.
 */
using System.Drawing;

namespace Talvolia.Belmevel.Mapping
{
	internal class DrivingDirectionsResult
	{
		private Bitmap					_picDrive = null;
		private DrivingDirections		_directions = new DrivingDirections();

		internal DrivingDirectionsResult()
		{
		}

		internal Bitmap DriveImage
		{
			get { return _picDrive; }
			set { _picDrive = value; }
		}
		internal DrivingDirections Directions
		{
			get { return _directions; }
			set {_directions = value;}
		}
	}
}
