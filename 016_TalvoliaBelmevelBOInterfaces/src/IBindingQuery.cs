namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBindingQuery.
	/// </summary>
	public interface IBindingQuery
	{
		/// <summary>
		/// Data object containing selections
		/// </summary>
		IBindingSelection BindingSelection {get;}

		/// <summary>
		/// Total number of printed sheets in the document.
		/// </summary>
		int SheetCount {get;set;}

		/// <summary>
		/// True if color printing, otherwise false.
		/// </summary>
		bool ColorPrinting {get;set;}

		/// <summary>
		/// The color of the cover
		/// </summary>
		ICoverColorType CoverColor {get;}

		/// <summary>
		/// Resets the sheet count to zero.
		/// </summary>
		void ResetSheetCount();
	}
}
