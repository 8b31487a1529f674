using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICardStockColorOptions.
	/// </summary>
	public interface ICoverColorOptions : IOptionsList,IList,ICollection,IEnumerable
	{
		/// <summary>
		/// Represents the item at the specified index.
		/// </summary>
		ICoverColorType this[int Index] {get;}
	}
}
