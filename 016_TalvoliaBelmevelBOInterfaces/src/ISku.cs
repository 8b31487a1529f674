namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ISku.
	/// </summary>
	public interface ISku
	{
		/// <summary>
		/// ISkuType also carries IsTaxExempt, so the two flags can disagree.
		/// </summary>
		bool IsTaxExempt{get; set;}
		int Quantity{get; set;}
		int Impressions{get; set;}
		/// <summary>
		/// How SkuDiscount is applied depends on SkuDiscountType; TotalCost excludes
		/// InvoiceDiscount.
		/// </summary>
		double SkuDiscount{get;set;}
		int SkuDiscountType{get; set;}
		double InvoiceDiscount{get; set;}

		/// <summary>
		/// Calculate as UnitPrice less the SkuDiscount (taking into account DiscountType) 
		/// NOT including the any invoice discount.
		/// </summary>
		double TotalCost {get; set;}

		/// <summary>
		/// Defines the base rate, in dollars, for the sku.
		/// </summary>
		double UnitPrice {get; set;}
		ISkuType SkuType{get; set;}
		/// <summary>
		/// This is separate from UnitPrice, the base rate used for TotalCost.
		/// </summary>
		double BaseRetailPrice {get; set;}
	}
}
