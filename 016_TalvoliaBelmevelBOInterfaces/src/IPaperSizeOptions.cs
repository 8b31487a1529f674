using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPaperSizeOptions.
	/// </summary>
	public interface IPaperSizeOptions : IOptionsList,IList,ICollection,IEnumerable
	{
		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		IPaperSize this[int Index] {get;}
	}
}
