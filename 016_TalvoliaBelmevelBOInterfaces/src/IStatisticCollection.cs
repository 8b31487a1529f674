using System;
using System.Collections;


namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IStatisticsCollection.
	/// </summary>
	public interface IStatisticCollection : ICollection
	{
		/// <summary>
		/// Returns the statistic at the specified index.
		/// </summary>
		IStatistic this[int Index] 
		{
			// Statistics can be read by position here or by name below.
			get;
		}

		/// <summary>
		/// Returns the IStatistic with the given name.
		/// </summary>
		IStatistic this[string name]
		{
			// Contains(name) tests whether a name is present before it is looked up here.
			get;
		}

		/// <summary>
		/// Returns true if the statistic is already in the list.
		/// </summary>
		/// <param name="name">The name of the statistic to check.</param>
		/// <returns>True if the statistic is found on the list.</returns>
		bool Contains(string name);

		/// <summary>
		/// This compares an instance, whereas Contains(string) looks up a name.
		/// </summary>
		Boolean Contains(IStatistic checkStatistic);

		/// <summary>
		/// This folds another collection into this one; how matching names are combined is left to
		/// the implementation.
		/// </summary>
		void Merge(IStatisticCollection mergeStatistics);
	}
}
