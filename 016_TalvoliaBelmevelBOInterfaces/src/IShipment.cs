using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IShipment.
	/// </summary>
	public interface IShipment
	{
		/// <summary>
		/// Contains a text to be used by the client application.
		/// </summary>
		string ClientTag{get;set;}
		
		/// <summary>
		/// The contact information to where the order is to be delivered.
		/// </summary>
		IContact Recipient {get;set;}

		/// <summary>
		/// A list of the items of the shipment; Contains IShipmentItem objects.
		/// </summary>
		IROCollection ShipmentItems {get;}

		/// <summary>
		/// Each shipment exposes both methods at once; CurrentDeliveryMethod reports which one
		/// applies.
		/// </summary>
		IPriraVikDeliveryMethod PriraVikDeliveryMethod{get;}
		IPickupDeliveryMethod PickupDeliveryMethod {get;}

		/// <summary>
		/// This is read-only, and ShippingType is the settable field nearby.
		/// </summary>
		IDeliveryMethod CurrentDeliveryMethod { get;}
		
		/// <summary>
		/// The estimated prices, including EstimatedDeliveryPrice, are separate objects from the
		/// actual PrintPrice and DeliveryPrice.
		/// </summary>
		IEstimatedPrintPrice EstimatedPrintPrice{get;}
		/// <summary>
		/// An estimate of the price information associated to the delivery option
		/// of the current shipment.
		/// </summary>
		IDeliveryPrice EstimatedDeliveryPrice{get;}

		/// <summary>
		/// This holds the actual price, as opposed to EstimatedPrintPrice.
		/// </summary>
		IPrintPrice PrintPrice{get;}
		/// <summary>
		/// The price information associated to the delivery option
		/// of the current shipment.
		/// </summary>
		IDeliveryPrice DeliveryPrice{get;}

		/// <summary>
		/// A total of the shipment's price.
		/// </summary>
		decimal TotalPrice{get;}

		/// <summary>
		/// A total of the shipment's tax.
		/// </summary>
		decimal TotalTax{get;}

		/// <summary>
		/// Aggregates the prints from all the shipment's document and content items.
		/// </summary>
		int TotalQuantity{get;}

		/// <summary>
		/// Changes here raise ShippingTypeChanged.
		/// </summary>
		ShippingType ShippingType{get;set;}
		/// <summary>
		/// Adds a new document the document collection of the shipment.
		/// </summary>
		/// <param name="document">The document to add.</param>
		IShipmentItem AddNewShipmentItem(IDocument document);
		/// <summary>
		/// Removes the specified item from the shipment.
		/// </summary>
		/// <param name="shipmentItem">The item to be removed.</param>
		void RemoveShipmentItem(IShipmentItem shipmentItem);

		/// <summary>
		/// Vendors or SKUs listed on the order might change for one reason or another;
		/// Call this method to update the pricing information of the order.
		/// </summary>
		void RefreshPricingInfo();

		#region Events
		/// <summary>
		/// Fires only once when an item has been added.
		/// </summary>
		event EventHandler ShipmentItemAdded;
		/// <summary>
		/// Fires only once when an item has been removed.
		/// </summary>
		event EventHandler ShipmentItemRemoved;
		/// <summary>
		/// Represents the Shipping type property has changed.
		/// </summary>
		event EventHandler ShippingTypeChanged;
		#endregion
		
		/// <summary>
		/// Validates the contents of the shipment.
		/// </summary>
		void Validate();
	}
}
