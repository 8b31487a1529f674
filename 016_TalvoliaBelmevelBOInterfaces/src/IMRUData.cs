using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Represents a type of data, typically an object, that is maintained
	/// for most-recently-used functionality.
	/// </summary>
	public interface IMRUData
	{
		/// <summary>
		/// Collection of the objects.
		/// </summary>
		IEnumerable Data {get;}

		/// <summary>
		/// The maximum number of MRU objects to be maintened. Data
		/// will remove any objects to keep the item count at this number.
		/// </summary>
		int MaxMRUSaved { get; set; }
	
		/// <summary>
		/// Adds a new object, note it doesn't appropriate handle the 
		/// duplicate detection.
		/// </summary>
		/// <param name="data">A new object.</param>
		void Add(object data);
	}
}
