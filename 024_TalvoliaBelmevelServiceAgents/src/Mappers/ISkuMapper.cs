using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// ISkuMapper mapps EAS.SKU and BO.Interface.ISKU
	/// </summary>
	internal class ISkuMapper
	{
		/// <summary>
		///  Sku Object in Belmevel eas format
		/// </summary>
		/// <param name="sku">An ISku object in BO pacakge</param>
		/// <returns>An Sku object in Eas webservice,null if a null ISku is passed in</returns>
		internal static SKU MapSku(ISku sku)
		{
			// Returns null for null input, so a group built from null entries keeps null slots in
			// its array.
			if (null != sku)
			{
				SKU sk = new SKU();
				sk.Impressions = sku.Impressions;
                // Business money values are doubles; the Formatters helpers convert them to and
                // from the service's money type.
                sk.InvoiceDiscount = Formatters.ConvertDoubleToEasMoney(sku.InvoiceDiscount);
				sk.IsTaxExempt = sku.IsTaxExempt;
				sk.Quantity = sku.Quantity;
                sk.SkuDiscount = Formatters.ConvertDoubleToEasMoney(sku.SkuDiscount);
				sk.SkuDiscountType = sku.SkuDiscountType;
                sk.BaseRetailPrice = Formatters.ConvertDoubleToEasMoney(sku.BaseRetailPrice);
				// SKUType is copied only when present, leaving the service field null otherwise.
				if (null != sku.SkuType)
				{
					sk.SKUType = new SKUType();
					sk.SKUType.Code = sku.SkuType.Code;
					sk.SKUType.Description = sku.SkuType.Description;
					sk.SKUType.IsDiscountable = sku.SkuType.IsDiscountable;
					sk.SKUType.IsTaxExempt = sku.SkuType.IsTaxExempt;
					sk.SKUType.Weight = sku.SkuType.Weight;
				}
				sk.TotalCost = Formatters.ConvertDoubleToEasMoney(sku.TotalCost);
				sk.UnitPrice = Formatters.ConvertDoubleToEasMoney(sku.UnitPrice);
				return sk;
			}
			return null;
		}

		/// <summary>
		/// EAS SKU to Belmevel SKU 
		/// </summary>
		/// <param name="skuToFill">BO Sku, cannot be null</param>
		/// <param name="skuToMap">Eas SKU</param>
		internal static void FillSku(ISku skuToFill, SKU skuToMap)
		{
			// skuToMap is not checked and must be non-null.
			if(skuToFill != null)
			{
				skuToFill.Impressions = skuToMap.Impressions;
				skuToFill.InvoiceDiscount = Formatters.ConvertEASMoneyToDouble(skuToMap.InvoiceDiscount);
				skuToFill.IsTaxExempt = skuToMap.IsTaxExempt;
				skuToFill.Quantity = skuToMap.Quantity;
				skuToFill.SkuDiscount = Formatters.ConvertEASMoneyToDouble(skuToMap.SkuDiscount);
				skuToFill.SkuDiscountType = skuToMap.SkuDiscountType;
                skuToFill.BaseRetailPrice = Formatters.ConvertEASMoneyToDouble(skuToMap.BaseRetailPrice);  
				// skuToFill.SkuType is assumed to exist already; only its fields are overwritten,
				// never the object itself.
				if (skuToMap.SKUType != null)
				{
					skuToFill.SkuType.Code = skuToMap.SKUType.Code;
					skuToFill.SkuType.Description = skuToMap.SKUType.Description;
					skuToFill.SkuType.IsDiscountable = skuToMap.SKUType.IsDiscountable;
					skuToFill.SkuType.IsTaxExempt = skuToMap.SKUType.IsTaxExempt;
					skuToFill.SkuType.Weight = skuToMap.SKUType.Weight;
				}
				skuToFill.TotalCost = Formatters.ConvertEASMoneyToDouble(skuToMap.TotalCost);
				skuToFill.UnitPrice = Formatters.ConvertEASMoneyToDouble(skuToMap.UnitPrice);
			}
		}
	}
}
