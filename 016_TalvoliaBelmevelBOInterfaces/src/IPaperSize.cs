namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPaperSize.
	/// </summary>
	public interface IPaperSize : IOptionsListItem
	{
		/// <summary>
		/// This is the enum identity of the size, beside the int Value inherited from
		/// IOptionsListItem.
		/// </summary>
		PaperSizeEnum PaperSizeID {get;}
	}
}
