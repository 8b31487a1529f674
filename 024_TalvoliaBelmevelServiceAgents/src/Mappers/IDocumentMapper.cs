/*
 * Translates documents between the business object and the order-service Document. MapDocument
 * builds the outgoing Document from the binding, covers, collation, SKU group (via
 * ISkuGroupMapper) and one PrintableFile per content item (via IContentMapper). FillDocument
 * writes the returned price and discounts back. GetDiscount totals SKU discounts for one discount
 * type, and the three category methods call it once for each type they group.
 */
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Interprets document to the Document object to be consumed by EAS.
	/// </summary>
	internal class IDocumentMapper
	{
		#region Internal Methods

		/// <summary>
		/// documentToMap is the service source and documentToFill the business target. Nothing
		/// happens when the target or its PrintPrice is null.
		/// </summary>
		internal static void FillDocument(Document documentToMap, IDocument documentToFill)
		{
			if(documentToFill != null && documentToFill.PrintPrice != null)
			{
				documentToFill.PrintPrice.PrintPrice = (decimal)documentToMap.Price;
				
				// Discount mapping logic
				documentToFill.PrintPrice.VolumeDiscount = (decimal)GetVolumeDiscount(documentToMap.SKUGroup);
				documentToFill.PrintPrice.MPPDiscount = (decimal)GetMPPDiscount(documentToMap.SKUGroup);
				documentToFill.PrintPrice.PromoDiscount = (decimal)GetPromoDiscount(documentToMap.SKUGroup);

				documentToFill.ClientTag = documentToMap.ClientTag;
			}
		}

		internal static Document MapDocument(IDocument documentToMap)
		{
			Document mappedDoc = new Document();

			mappedDoc.ClientTag = documentToMap.ClientTag;
			mappedDoc.DocumentName = documentToMap.Name;

			mappedDoc.Stapling = "None";
			mappedDoc.Binding = "None";
			
			// DocumentBinding and BindingType must be non-null. Stapling sets "Upper Left" and
			// leaves Binding "None"; any other type puts its name in Binding and leaves Stapling
			// "None".
			if(documentToMap.DocumentBinding.BindingType.BindingTypeID == BindingTypeEnum.Stapling)
			{
				mappedDoc.Stapling = "Upper Left";
			}
			else
			{
				mappedDoc.Binding = documentToMap.DocumentBinding.BindingType.Name;
			}

			mappedDoc.BackCover = "None";

			// Cover text is the name followed by the cover code in parentheses; name Clear with
			// code 5 gives "Clear - (5)".
			if(documentToMap.DocumentBinding.HasBackCover && documentToMap.DocumentBinding.BackCover != null)
			{
				mappedDoc.BackCover = documentToMap.DocumentBinding.BackCover.Name + " - (" + documentToMap.GetCoverCode(CoverSideEnum.Back).Code + ")";
			}

			mappedDoc.FrontCover = "None";

			if(documentToMap.DocumentBinding.HasFrontCover && documentToMap.DocumentBinding.FrontCover != null)
			{
				mappedDoc.FrontCover = documentToMap.DocumentBinding.FrontCover.Name + " - (" + documentToMap.GetCoverCode(CoverSideEnum.Front).Code + ")";
			}

			mappedDoc.Organization = documentToMap.Collate ? "Collate" : "Uncollated";
			mappedDoc.Drilling = "None";		// Default - Temp
			ISkuGroup skugroup = documentToMap.GetSkuGroup();
			mappedDoc.SKUGroup = ISkuGroupMapper.MapSkuGroup(skugroup);

			// With null Content, PrintableFiles stays unset.
			if(documentToMap.Content != null)
			{
				mappedDoc.PrintableFiles = new PrintableFile[documentToMap.Content.Count];
				
				for(int i=0; i < documentToMap.Content.Count; i++)
				{
					mappedDoc.PrintableFiles[i] = IContentMapper.MapContent((IContent)documentToMap.Content[i], documentToMap);

					// Any single drilled content item marks the whole document "standard 3-hole",
					// and the value is never reset.
					if (((IContent)documentToMap.Content[i]).CheckIsDrilled())
					{
						mappedDoc.Drilling = "standard 3-hole";
					}
				}
			}
			return mappedDoc;
		}
		/// <summary>
		/// A null group returns 0. A SKU typed NONE but with a positive discount is counted under
		/// the group's InvoiceDiscountType instead.
		/// </summary>
		private static long GetDiscount(SKUGroup skuGroup, int SKUDiscountType)
		{
			long totalDiscount = 0;

			if(skuGroup != null)
			{
				foreach(SKU eachSKU in skuGroup.SKU)
				{
					long skuDiscount = GetSkuDiscount(eachSKU);
					int discountType = eachSKU.SkuDiscountType;
					if (discountType == (int)SKUDiscountTypeCode.NONE && skuDiscount > 0)
						discountType = skuGroup.InvoiceDiscountType;
					
					if(discountType == SKUDiscountType)
					{
						totalDiscount += skuDiscount;
					}
				}

			}

			return totalDiscount;
		}
		/// <summary>
		/// This method calcuates the discount by subtracting the undiscounted unit price and the unit price 
		/// </summary>
		/// <param name="sku">The SKU we are calculating the discount for.</param>
		/// <returns>The difference of price and unit price.</returns>
		private static long GetSkuDiscount(SKU sku)
		{
			// For BaseRetailPrice 100, UnitPrice 80, Quantity 3, InvoiceDiscount 10 and
			// SkuDiscount 5, this gives (100-80)*3-10-5 = 45.
			return (sku.BaseRetailPrice - sku.UnitPrice) * sku.Quantity - sku.InvoiceDiscount - sku.SkuDiscount;
		}

		private static long GetVolumeDiscount(SKUGroup skuGroup)
		{			
			long totalVolumeDiscount = 0;
			totalVolumeDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.GENERIC);
			totalVolumeDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.TECHSUPPORT);
			return totalVolumeDiscount;
		}
	
		private static long GetMPPDiscount(SKUGroup skuGroup)
		{
			long totalMppDiscount = 0;
			totalMppDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.MPP);
			totalMppDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.PROMOTION);
			totalMppDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.HEAVYUSER);
			return totalMppDiscount;
		}
		private static long GetPromoDiscount(SKUGroup skuGroup)
		{
			long totalPromotionDiscount = 0;
			totalPromotionDiscount += GetDiscount(skuGroup, (int)SKUDiscountTypeCode.VOLUME);
			return totalPromotionDiscount;
		}
		#endregion
	}
}
