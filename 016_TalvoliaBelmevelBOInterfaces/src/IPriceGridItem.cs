namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPriceGridItem.
	/// </summary>
	public interface IPriceGridItem
	{
		/// <summary>
		/// A unique sku code.
		/// </summary>
		string SkuCode{get;set;}
		/// <summary>
		/// The price in dollar amount.
		/// </summary>
		double Price{get;set;}
		/// <summary>
		/// The necessary quantity of prints/impressions to apply this price to an SKU.
		/// </summary>
		int Threshold{get;set;}
	}
}
