using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ISkuGroup.
	/// </summary>
	public interface ISkuGroup : ICollection
	{
		/// <summary>
		/// The string overload creates the SKU from its code and returns it.
		/// </summary>
		void Add(ISku sku);
	    ISku Add(string skuCode);
		void Remove(ISku sku);
		/// <summary>
		/// The indexer and Contains both look items up by SKU code, so a code identifies one entry.
		/// </summary>
		ISku this[string skuCode]
		{
			get;
		}

		bool Contains(string skuCode);
		string SkuGroupId {get; set;}
		string InvoiceDiscountType {get; set;}

		/// <summary>
		/// Clears all underlying values.
		/// </summary>
		void Clear();
		
	}
}
