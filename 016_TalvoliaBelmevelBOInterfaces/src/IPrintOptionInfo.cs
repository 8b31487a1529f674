namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPricing.
	/// </summary>
	public interface IPrintOptionInfo
	{
		/// <summary>
		/// Get print option group ID.
		/// </summary>
		int	PrintOptionGroupID{get;}

		/// <summary>
		/// Get paper size.
		/// </summary>
		PaperSizeEnum PaperSize{get;}

		/// <summary>
		/// Get output type.
		/// </summary>
		ColorPrintEnum PrintColor{get;}

		/// <summary>
		/// Get print type.
		/// </summary>
		PaperTypeEnum PaperType{get;}

		/// <summary>
		/// Get print options.
		/// </summary>
		PrintSidesEnum PrintSides{get;}

		/// <summary>
		/// Get paper code.
		/// </summary>
		string PaperCode{get;} 

		/// <summary>
		/// Get paper size object.
		/// </summary>
		IPaperSize GetPaperSize();

		/// <summary>
		/// Get print SKU.
		/// </summary>
		ISKUValue PrintingSKU{get;}

		/// <summary>
		/// True if drilling is required for this printing type.
		/// </summary>
		bool DrillingFlag { get;}
	}
}
