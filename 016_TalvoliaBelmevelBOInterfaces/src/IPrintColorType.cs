namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPrintColorType.
	/// </summary>
	public interface IPrintColorType : IOptionsListItem
	{
		/// <summary>
		/// The ID of the print color type.
		/// </summary>
		ColorPrintEnum PrintColorID {get;}

		/// <summary>
		/// A collection of available paper types that work with this print color type.
		/// The collection is IPaperType objects.
		/// </summary>
		IPaperTypes PaperTypes {get;}

	}
}
