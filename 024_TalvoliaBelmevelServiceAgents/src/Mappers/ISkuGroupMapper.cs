using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for ISkuGroupMapper.
	/// </summary>
	internal class ISkuGroupMapper
	{
		/// <summary>
		/// Maps the ISkuGroup(bo) to SkuGroup (eas)
		/// </summary>
		/// <param name="skuGroup">ISkuGroup</param>
		/// <returns>SkuGroup</returns>
		internal static SKUGroup MapSkuGroup(ISkuGroup skuGroup)
		{
			SKUGroup group = new SKUGroup();

			if (skuGroup != null)
			{
				// int.Parse throws FormatException on a non-numeric id or type, and
				// ArgumentNullException on null.
				group.InvoiceDiscountType = int.Parse(skuGroup.InvoiceDiscountType);
				group.SkuGroupId = int.Parse(skuGroup.SkuGroupId);
				// The array is sized from Count before enumeration, so the enumerator must yield
				// exactly Count items.
				SKU[] skuArray = new SKU[skuGroup.Count];
				// call SKU mapping
				int counter=0;
				foreach (ISku sku in skuGroup)
				{
					skuArray[counter] = ISkuMapper.MapSku(sku);
					counter++;
				}
			
				group.SKU = skuArray;
			}
			// A null input gives an empty SKUGroup, never null.
			return group;
		}

		/// <summary>
		/// Maps the skuGroup (eas) to ISkuGroup(bo)
		/// </summary>
		/// <param name="skuGroupToFill">ISkuGroup</param>
		/// <param name="skuGroupToMap">SKUGroup</param>
		internal static void FillSkuGroup(ISkuGroup skuGroupToFill, SKUGroup skuGroupToMap)
		{
			// If either argument is null the target is left untouched.
			if (skuGroupToMap != null && skuGroupToFill != null)
			{
				skuGroupToFill.InvoiceDiscountType = skuGroupToMap.InvoiceDiscountType.ToString() ;
				skuGroupToFill.SkuGroupId = skuGroupToMap.SkuGroupId.ToString();
				// for each skugroup (eas), create an sku (bo) in skugroupToFill
				ISku sku ;
				// A null SKU array throws here; each entry also needs a non-null SKUType, because
				// its Code is the key passed to Add.
				foreach (SKU skuToMap in skuGroupToMap.SKU)
				{
					// Add creates the business SKU keyed by code, so the entries are appended to
					// whatever the group already holds.
					sku = skuGroupToFill.Add(skuToMap.SKUType.Code);
					ISkuMapper.FillSku(sku, skuToMap) ;
				}
				
			}
		}
	}
}
