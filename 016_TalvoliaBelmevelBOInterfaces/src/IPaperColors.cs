using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPaperColors.
	/// </summary>
	public interface IPaperColors : IOptionsList,IList,ICollection,IEnumerable
	{
		/// <summary>
		/// Get item at specified index.
		/// </summary>
		IPaperColor this[int Index] 
		{
			// This narrows the IOptionsList indexer to IPaperColor.
			get;
		}
	}	
}
