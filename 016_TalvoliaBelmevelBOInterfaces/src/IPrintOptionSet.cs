namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPrintOptionSet.
	/// </summary>
	public interface IPrintOptionSet
	{
		/// <summary>
		/// IsAllOptionsSet reports whether these four enum values are set; each enum declares
		/// Unspecified = 0.
		/// </summary>
		ColorPrintEnum PrintColor {get;set;}
		PaperSizeEnum PaperSize {get;set;}
		PaperTypeEnum PaperType {get;set;}
		PrintSidesEnum PrintSides {get;set;}

		/// <summary>
		/// True if all options are set.
		/// </summary>
		bool IsAllOptionsSet{get;}
	}
}
