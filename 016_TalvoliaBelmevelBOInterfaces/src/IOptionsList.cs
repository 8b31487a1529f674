using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IOptionsList.
	/// </summary>
	public interface IOptionsList : IList, ICollection,IEnumerable
	{
		/// <summary>
		/// Name of the item that stores the value of the items.
		/// </summary>
		string ItemValueMemberName 
		{
			// This names the member that holds each item's value, which for IOptionsListItem is
			// its int Value.
			get;
		}
		/// <summary>
		/// Name of the item that stores the text of the items.
		/// </summary>
		string ItemTextMemberName 
		{
			// This names the member that holds each item's display text, such as Name or
			// Description.
			get;
		}
		/// <summary>
		/// Item at the specified index.
		/// </summary>
		IOptionsListItem this[int Index] 
		{
			// Typed lists redeclare this indexer with a narrower item type.
			get;
		}
	}
}
