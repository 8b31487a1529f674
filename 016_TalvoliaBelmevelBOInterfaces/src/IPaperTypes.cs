using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPaperTypes.
	/// </summary>
	public interface IPaperTypes : IOptionsList,IList,ICollection,IEnumerable
	{
		/// <summary>
		/// Get paper type at specified index.
		/// </summary>
		IPaperType this[int Index] 
		{
			// This narrows the IOptionsList indexer to IPaperType.
			get;
		}
	}
}
