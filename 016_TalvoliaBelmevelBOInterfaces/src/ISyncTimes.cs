using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ISyncTimes.
	/// </summary>
	public interface ISyncTimes
	{
		/// <summary>
		/// These three times are grouped as one set of values.
		/// </summary>
		DateTime ServerTime{get; set;}
		DateTime PriraVikCutoffTime{get; set;}
		DateTime PriraVikBranchTime{get; set;}
	}
}
