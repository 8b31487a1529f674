using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDeliveryPrice.
	/// </summary>
	public interface IDeliveryPrice	
	{
		/// <summary>
		///  Delivery  price.
		/// </summary>
		decimal DeliveryPrice{get; set;}

		/// <summary>
		/// Estimated delivery price of the Third Party shipper, if applicable
		/// </summary>
		decimal EstThirdPartyDeliveryPrice{get; set;}

		/// <summary>
		/// Delivery  tax.
		/// </summary>
		decimal DeliveryTax{get; set;}

		/// <summary>
		/// Total delivery price.
		/// </summary>
		decimal TotalDeliveryPrice{get; set;}

		/// <summary>
		/// Delivery Price description.
		/// </summary>
		string DeliveryPriceDescription{get; set;}

		/// <summary>
		/// Fires when the DeliveryPrice property value has changed.
		/// </summary>
		event EventHandler DeliveryPriceChanged;
		/// <summary>
		/// Fires when the DeliveryTax property value has changed.
		/// </summary>
		event EventHandler DeliveryTaxChanged;
		/// <summary>
		/// Fires when the TotalDeliveryPrice property value has changed.
		/// </summary>
		event EventHandler TotalDeliveryPriceChanged;
		/// <summary>
		/// Fires when the DeliveryPriceDescription property value has changed.
		/// </summary>
		event EventHandler DeliveryPriceDescriptionChanged;

	}
}
