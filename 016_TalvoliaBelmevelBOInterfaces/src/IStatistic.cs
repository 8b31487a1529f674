namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// An interface to a custom statistic value.
	/// </summary>
	public interface IStatistic
	{
		/// <summary>
		/// The text name of the statistic.
		/// </summary>
		string Name {get; set;}

		/// <summary>
		/// The value of the statistic.
		/// </summary>
		string Value {get; set;}

		/// <summary>
		/// The order in which to appear.
		/// </summary>
		int Sequence {get;set;}
	}
	
}
