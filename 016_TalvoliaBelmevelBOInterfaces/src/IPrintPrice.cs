using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPrintPrice.
	/// </summary>
	public interface IPrintPrice
	{
		/// <summary>
		/// Printing  price.
		/// </summary>
		decimal PrintPrice{get; set;}

		/// <summary>
		/// Printing  tax.
		/// </summary>
		decimal PrintTax{get; set;}

		/// <summary>
		/// Printing subtotal.
		/// </summary>
		decimal PrintSubtotal{get;}

		/// <summary>
		/// Total price.
		/// </summary>
		decimal TotalPrintPrice{get;}

		/// <summary>
		/// Printing Price description.
		/// </summary>
		string PrintPriceDescription{get; set;}
	
        /// <summary>
		/// Printing volume discount.
		/// </summary>
        decimal VolumeDiscount{get; set;}

        /// <summary>
        /// Promo discount.
        /// </summary>
        decimal PromoDiscount{get; set;}

        /// <summary>
        /// MPP discount.
        /// </summary>
		decimal MPPDiscount{get; set;}
	
		/// <summary>
		/// Fires when the PrintPrice property value has changed.
		/// </summary>
		event EventHandler PrintPriceChanged;
		/// <summary>
		/// Fires when the PrintTax property value has changed.
		/// </summary>
		event EventHandler PrintTaxChanged;
		/// <summary>
		/// Fires when the TotalPrintPrice property value has changed.
		/// </summary>
		event EventHandler TotalPrintPriceChanged;
		/// <summary>
		/// Fires when the VolumeDiscount property value has changed.
		/// </summary>
		event EventHandler VolumeDiscountChanged;
        /// <summary>
        /// Fires when the PromoDiscount property value has changed.
        /// </summary>
        event EventHandler PromoDiscountChanged;
        /// <summary>
        /// Fires when the MPPDiscount property value has changed.
        /// </summary>
        event EventHandler MPPDiscountChanged;
		/// <summary>
		/// Fires when the PrintPriceDescription property value has changed.
		/// </summary>
		event EventHandler PrintPriceDescriptionChanged;

	}
}
