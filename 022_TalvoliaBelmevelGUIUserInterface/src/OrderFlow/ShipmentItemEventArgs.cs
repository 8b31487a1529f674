using System;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// Names the shipment item an edit or preview is for.
	/// </summary>
	public class ShipmentItemEventArgs : EventArgs
	{
		private int _shipmentItemIndex;

		public ShipmentItemEventArgs(int shipmentItemIndex)
		{
			_shipmentItemIndex = shipmentItemIndex;
		}

		public int ShipmentItemIndex
		{
			get { return _shipmentItemIndex; }
		}
	}
}
