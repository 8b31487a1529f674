using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IMRUCollection.
	/// </summary>
	public interface IMRUCollection
	{
		/// <summary>
		/// This string names the kind of items the collection holds.
		/// </summary>
		string CollectionType { get; }
		/// <summary>
		/// This is a non-generic Hashtable, so keys and values are untyped objects and casts are
		/// the caller's job.
		/// </summary>
		Hashtable Items {get;}
	}
}
