namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IOptionsListItem.
	/// </summary>
	public interface IOptionsListItem
	{
		/// <summary>
		/// The enumerated value for a Belmevel's option.
		/// </summary>
		int Value {get;}

		/// <summary>
		/// The Belmevel name of the option.
		/// </summary>
		string Name {get;}

		/// <summary>
		/// The Belmevel description of the option. 
		/// The description can differ from the name and contain line
		/// breaks.
		/// </summary>
		string Description {get;}

		/// <summary>
		/// The Belmevel graphical decriptor.
		/// </summary>
		string GraphicName {get;}
	}
}
