using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IEstimatedPrintPrice.
	/// </summary>
	public interface IEstimatedPrintPrice
	{
		/// <summary>
		/// An estimated printing cost.
		/// </summary>
		decimal EstimatedPrintingCost{get; set;}

		/// <summary>
		/// An estimated printing cost without any applied discounts.
		/// </summary>
		decimal EstimatedUndiscountedPrintingCost{get; set;}

		/// <summary>
		/// An estimated binding cost;
		/// If there is no binding, then 0.0
		/// </summary>
		decimal EstimatedBindingCost{get; set;}

		/// <summary>
		/// An estimated total cost.(EstimatedPrintingCost + EstimatedBindingCost)
		/// </summary>
		decimal EstimatedTotalCost{get;}

        /// <summary>
        /// An estimated total discount applied to the estimated total cost.
        /// </summary>
		decimal EstimatedDiscount { get; } 
							 
        /// <summary>
        /// An estimated total discounted cost.
        /// </summary>
        decimal EstimatedDiscountedCost { get; } 
	
	
		/// <summary>
		/// Fires when the EstimatedPrintingCost property value has changed.
		/// </summary>
		event EventHandler EstimatedPrintingCostChanged;
		/// <summary>
		/// Fires when the EstimatedBindingCost property value has changed.
		/// </summary>
		event EventHandler EstimatedBindingCostChanged;
		/// <summary>
		/// Fires when the EstimatedTotalCost property value has changed.
		/// </summary>
		event EventHandler EstimatedTotalCostChanged;
		/// <summary>
		/// Fires when the EstimatedUndiscountedPrintingCost property value has changed.
		/// </summary>
		event EventHandler EstimatedUndiscountedPrintingCostChanged;

	}
}
