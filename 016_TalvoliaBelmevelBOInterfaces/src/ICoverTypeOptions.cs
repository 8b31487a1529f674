using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICoverTypeOptions.
	/// </summary>
	public interface ICoverTypeOptions : IOptionsList,IList,ICollection,IEnumerable
	{
		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		ICoverType this[int Index] {get;}
	}
}
