namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ISkuType.
	/// </summary>
	public interface ISkuType
	{
		/// <summary>
		/// This type carries IsTaxExempt and IsDiscountable alongside Weight and Code.
		/// </summary>
		double Weight{get;set;}
		bool IsTaxExempt{get;set;}
		bool IsDiscountable{get; set;}
		string Code{get; set;}

		string Description
		{
			get;
			set;
		}
	}
}
