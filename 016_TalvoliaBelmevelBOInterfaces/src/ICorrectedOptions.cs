namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICorrectedOptions.
	/// </summary>
	public interface ICorrectedOptions : IOptionSelectionSet
	{
		/// <summary>
		/// The option that was adjusted based on what should be taken.
		/// </summary>
		OptionType AdjustedOption {get;}
	}
}
