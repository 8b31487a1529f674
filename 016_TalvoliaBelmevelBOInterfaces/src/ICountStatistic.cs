namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// An interface for counting some event or thing on the application.
	/// It is a type of usage statistic.
	/// </summary>
	public interface ICountStatistic
	{
		/// <summary>
		/// The name of the event or thing.
		/// </summary>
		string Name {get;}
		/// <summary>
		/// Number of counts.
		/// </summary>
		int Count {get;}
		/// <summary>
		/// Increments the count of the event by one (1).
		/// </summary>
		void Increment();
		/// <summary>
		/// Sets the count to zero (0).
		/// </summary>
		void Reset();
	}
}
