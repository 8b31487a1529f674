using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPickupDeliveryMethod.
	/// </summary>
	public interface IPickupDeliveryMethod : IDeliveryMethod
	{	
		/// <summary>
		/// From the pickup location, when the document(s) can
		/// be picked up. If set to DateTime.MinValue after reading the value,
		/// consider as unset or undetermined.
		/// </summary>
		DateTime PickupDateAndTime{get;set;}

		/// <summary>
		/// Fires when the PickupDateAndTime value has changed.
		/// </summary>
		event EventHandler PickupDateAndTimeChanged;

		/// <summary>
		/// The daily hours collection: IPickupDateOption
		/// </summary>
		System.Collections.IEnumerable AvailableDailyPickupTimes {get;}

	}
}
