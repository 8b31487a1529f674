namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPriceGrid.
	/// </summary>
	public interface IPriceGrid
	{
		/// <summary>
		/// This is read-only; change the entries through Add and Remove.
		/// </summary>
		IROCollection PriceGridItems{get;}
		
		/// <summary>
		/// Price is a double in dollars, and threshold is the minimum quantity for that price. For
		/// example, Add("X", 0.10, 100) charges nothing for 99 units and 0.10 for 100 units.
		/// </summary>
		IPriceGridItem Add(string skuCode,double price,int threshold);
		void Remove(IPriceGridItem item);
		void Add(IPriceGridItem item);

		/// <summary>
		/// Calculates the price of a sku based on the threshold. If the sku threshold is 
		/// greater the quantity, returns 0, otherwise the price is returned.
		/// </summary>
		/// <param name="quantity"></param>
		/// <returns></returns>
		double GetPrice(string skuCode,int quantity);
	}
}
