using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IOrder.
	/// </summary>
	public interface IOrder
	{
		/// <summary>
		/// Identifies the order
		/// </summary>
		string OrderID {get;}

		/// <summary>
		/// The collection of documents.
		/// </summary>
		IROCollection Documents{get;}

		/// <summary>
		/// Contains the sender contact information.
		/// </summary>
		IContact Sender {get;set;}

		/// <summary>
		/// Returns the collected list of shipments for the order.
		/// </summary>
		IROCollection Shipments {get;}


		/// <summary>
		/// This creates the shipment and returns it; the Shipments collection is read-only, so
		/// shipments are added through these methods.
		/// </summary>
		IShipment AddNewShipment();
		/// <summary>
		/// This adds a shipment the caller already holds, as opposed to AddNewShipment, which
		/// creates one.
		/// </summary>
		void AddShipment(IShipment shipment);
		/// <summary>
		/// This takes the instance to remove, so the caller must pass a reference that is held in
		/// Shipments.
		/// </summary>
		void RemoveShipment(IShipment shipment);

		/// <summary>
		/// A list of available delivery methods: PriraVik, pickup, etc. Collection
		/// of IDeliveryMethod.
		/// </summary>
		IROCollection AvailableDeliveryMethods {get;}

		/// <summary>
		/// Aggregates the EstimatedPrintPrice of all the shipments in the order.
		/// </summary>
		IPrintPrice EstimatedPrintPrice {get;}

		/// <summary>
		/// Aggregates the EstimatedDeliveryPrice of all the shipments in the order.
		/// </summary>
		IDeliveryPrice EstimatedDeliveryPrice {get;}

		/// <summary>
		/// Aggregates the PrintPrice of all the shipments in the order.
		/// </summary>
		IPrintPrice PrintPrice {get;}

		/// <summary>
		/// Aggregates the DeliveryPrice of all the shipments in the order.
		/// </summary>
		IDeliveryPrice DeliveryPrice {get;}

		/// <summary>
		/// Account or credit/payment information.
		/// </summary>
		IBillingInfo BillingInfo {get;}

		/// <summary>
		/// Returns a generic wrapper for the application instance.
		/// </summary>
		/// <returns>The generic IApplication instance.</returns>
		IApplication GetAppInstance();

		/// <summary>
		/// The global transaction number; the unique identifier of the order.
		/// </summary>
		string GTN {get;set;}

		/// <summary>
		/// Fires when the GTN has changed.
		/// </summary>
		event EventHandler GTNChanged;
		/// <summary>
		/// Latest datetime for an order to be completed and ready for pickup.
		/// </summary>
		DateTime ProduceByDate {get;}

		/// <summary>
		/// Validates the contents of the order.
		/// </summary>
		void Validate();

		/// <summary>
		/// Creation time of the Order object.
		/// </summary>
		DateTime OrderCreationTime {get;} 

		/// <summary>
		/// Minimum allowable dollar amount for the order
		/// </summary>
		double MinimumAllowableOrderAmount {get; set;} 
		
		/// <summary>
		/// Designates the promotion in effect for the order.
		/// </summary>
		string PromotionCode {get; set;} 

		/// <summary>
		/// Clears all listeners to the order.
		/// </summary>
		void ResetListeners();

		/// <summary>
		/// Attempts to recalculate pricing.  If unable, the function hopes to replace with local estimated pricing.
		/// </summary>
		void RefreshEstimatedPricing();
	}
}
