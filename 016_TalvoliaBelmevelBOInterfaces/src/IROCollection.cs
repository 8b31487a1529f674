using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// A read-only collection of business objects.
	/// </summary>
	public interface IROCollection : ICollection
	{
		/// <summary>
		/// Get item at specified index.
		/// </summary>
		object this[int Index] {get;}

		/// <summary>
		/// True when the item is in the collection.
		/// </summary>
		bool Contains(object Value);
	}
}
