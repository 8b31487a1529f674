using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICouriers.
	/// </summary>
	public interface ICourier
	{
		/// <summary>
		/// The tracking number assigned to this pickup.
		/// </summary>
		string TrackingNumber {get; set;}
		
		/// <summary>
		/// The account number of the pickup.
		/// </summary>
		string  AccountNumber {get;set;}

		/// <summary>
		/// The name of the courier; the name of the account.
		/// </summary>
		string Name {get;set;}

		/// <summary>
		/// The estimated date of pickup; excludes any time.
		/// </summary>
		DateTime PickupDate {get;set;}

		/// <summary>
		/// Code of the courier vendor used, for example, PriraVik.
		/// </summary>
		CourierType CourierType {get;set;}

		/// <summary>
		/// Object contains the information of a service used with a courier.
		/// To determine the availability of the service on the PickupDate,
		/// check the CheckIsValid method of the service object.
		/// </summary>
		IPriorityType PrioriyType {get;set;}

		/// <summary>
		/// A list of services available for use with the courier.
		/// The list excludes services not based on valid CourierType and Pickup Date.
		/// </summary>
		IROCollection AvailablePriorityTypes
		{get;}

		/// <summary>
		/// Fires when the collection of available PriorityTypes for the courier has changed.
		/// This usually occurs after the CourierType or PickupDate has changed.
		/// </summary>
		event EventHandler AvailablePriorityTypesChanged;
		
		/// <summary>
		/// Fires when the PriorityType property has changed.
		/// </summary>
		event EventHandler PrioriyTypeChanged;
		/// <summary>
		/// Fires when the CourierType property has changed.
		/// </summary>
		event EventHandler CourierTypeChanged;
		/// <summary>
		/// Fires when the TrackingNumber property has changed.
		/// </summary>
		event EventHandler TrackingNumberChanged;
		/// <summary>
		/// Fires when the AccountNumber property has changed.
		/// </summary>
		event EventHandler AccountNumberChanged;
		/// <summary>
		/// Fires when the Name property has changed.
		/// </summary>
		event EventHandler NameChanged;
	}
}
