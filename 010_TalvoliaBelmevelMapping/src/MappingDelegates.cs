using System;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// The address search dialog runs its search through this delegate on a worker thread.
	/// </summary>
	internal delegate CancelableResult FindNearbyLocationsDelegate(SearchAddress address, CancelObject cancelObject);

	/// <summary>
	/// Raised by AddressPanel when one of its links is clicked; the sender is the panel.
	/// </summary>
	internal delegate void MapItClickedEventHandler(object sender, EventArgs e);
	internal delegate void DriveItClickedEventHandler(object sender, EventArgs e);
	internal delegate void SelectItClickedEventHandler(object sender, EventArgs e);
}
