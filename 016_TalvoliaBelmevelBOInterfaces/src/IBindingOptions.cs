using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBindingOptions.
	/// </summary>
	public interface IBindingOptions : IEnumerable
	{
		/// <summary>
		/// Returns the item at a given index.
		/// </summary>
		IBindingOption this[int Index] 
		{
			// Index runs from 0 to Count - 1, as with other indexers used with Count.
			get;
		}
		/// <summary>
		/// Count of items.
		/// </summary>
		int Count
		{
			get;
		}
	}
}
