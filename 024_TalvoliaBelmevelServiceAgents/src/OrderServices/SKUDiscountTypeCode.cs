namespace Talvolia.Belmevel.ServiceAgents.OrderServices
{
	/// <summary>
	/// The codes of SKU.SkuDiscountType: which kind of discount a SKU's discount is.
	/// </summary>
	public enum SKUDiscountTypeCode
	{
		NONE = 0,
		GENERIC = 1,
		TECHSUPPORT = 2,
		MPP = 3,
		PROMOTION = 4,
		HEAVYUSER = 5,
		VOLUME = 6
	}
}
