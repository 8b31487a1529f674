namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// A paper color option.
	/// </summary>
	public interface IPaperColor : IOptionsListItem
	{
	}
}
