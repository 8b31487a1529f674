namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// A paper type option.
	/// </summary>
	public interface IPaperType : IOptionsListItem
	{
	}
}
