namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ISKUValue.
	/// </summary>
	public interface ISKUValue
	{
		/// <summary>
		/// This should be checked before ToInteger, since an empty SKU has no meaningful integer.
		/// </summary>
		bool IsEmpty {get;}
		int ToInteger();
	}
}
