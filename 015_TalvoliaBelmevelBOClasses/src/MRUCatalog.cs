using System;
using System.IO;
using System.Collections;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.BO.Classes
{	
	/// <summary>
	/// Provides management for the most recently used lists.
	/// Each list is kept per MRU type and can be saved to an
	/// xml file on private installs.
	/// </summary>
	[XmlSerializable]
	public class MRUCatalog : IComparer
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		private MRUCatalog () 
		{
			// _mruTypes is static, so this guard keeps any table an earlier instance already built
			// instead of replacing it.
			if (_mruTypes == null)
				_mruTypes = new Hashtable();

			_filePath = Path.Combine(ConfigurationSettings.UserBaseSavePath, MRUFILENAME);
		}

		/// <summary>
		/// Gets the one and only instance of the singleton
		/// </summary>
		public static MRUCatalog Instance
		{
			// This lazy creation has no lock, so two threads that both see null on first access
			// could each build their own catalog.
			get
			{
				if (_self == null)
					_self = new MRUCatalog (true);
			
				return _self;
			}
		}

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="fromFile">If true, constructor tries to load from file</param>
		private MRUCatalog (bool fromFile) 
		{
			// The path is set before the early return, so Save has a target even when nothing is
			// loaded.
			_filePath = Path.Combine(ConfigurationSettings.UserBaseSavePath, MRUFILENAME);

			// We only support loading from a file on private installs
			if (!fromFile || ConfigurationSettings.IsPrivateInstall == false)
			{
				_mruTypes = new Hashtable();
				return;
			}

			// _mruTypes is static, so this clears anything an earlier instance held before the
			// load is tried.
			_mruTypes = null;

			XmlSerializer xs = new XmlSerializer();
			IDeserialResultSet rs;
			
            if (File.Exists(_filePath))
            {
                try
                {
                    // A file that is missing or fails to parse is treated the same way, and the
                    // catalog starts empty.
                    rs = xs.DeserialzeFromFile(new Uri(_filePath));
                }
                catch
                {
                    rs = null;
                }
            }
            else
                rs = null;

			// On a successful load this constructor leaves _mruTypes as it is, so it only holds
			// data if deserialization filled the Items table.
			if (rs == null)
				_mruTypes = new Hashtable();
		}

		/// <summary>
		/// Adds a new item to the dataset
		/// </summary>
		/// <param name="data"></param>
		public void Add (MRUBase data)
		{
			// A null item, or one whose key is null or empty, is dropped without any error.
			if (data == null)
				return;

			if (data.MRUUniqueKey == null)
				return;
			
			if (data.MRUUniqueKey.Length == 0)
				return;

			Hashtable items = GetMRUHash (data.MRUType);

			// An item already under this key is replaced, so the list keeps one entry per key and
			// that entry moves to the newest position.
			if (!items.Contains (data.MRUUniqueKey))
				items.Add (data.MRUUniqueKey, data);
			else
				items [data.MRUUniqueKey] = data;

			// The timestamp is set after the item is stored, but it is the same object, so the
			// eviction scan below sees the new time.
			data.TimeAddedToMRU = DateTime.Now;

			// We need to delete the mru item that is the oldest
			if (items.Count > data.MaxItemsToStore)
			{
				// Only one item is evicted per call, so the list stays at most MaxItemsToStore
				// long only while that limit does not drop between calls.
				MRUBase remove = null;

				// Find oldest mru
				foreach (MRUBase mru in items.Values)
				{
					if (remove == null)
						remove = mru;

					// When times are equal the item met first in the hashtable's unordered walk is
					// the one evicted.
					if (mru.TimeAddedToMRU < remove.TimeAddedToMRU)
						remove = mru;
				}

				items.Remove (remove.MRUUniqueKey);
			}
		}


		/// <summary>
		/// Removes the specified item from the catalog
		/// </summary>
		/// <param name="MRUType">Specifies which collection to remove it from</param>
		/// <param name="MRUUniqueKey">Unique key to identify which item to remove</param>
		public void Remove (string MRUType, string MRUUniqueKey)
		{
			if (MRUUniqueKey == null)
				return;

			if (MRUUniqueKey.Length == 0)
				return;

			Hashtable items = GetMRUHash (MRUType);

			if (items.Contains (MRUUniqueKey))
				items.Remove (MRUUniqueKey);
		}

		/// <summary>
		/// Gets the most recently used entries associated with the specified type
		/// </summary>
		/// <param name="mruType">Type of entry to retrieve cataloged info for</param>
		/// <returns>Sorted by most recent order, which is why its an ICollection</returns>
		public ICollection GetMRUList (string mruType)
		{
			Hashtable items = GetMRUHash (mruType);

			// GetMRUHash never returns null, so callers of this method get an empty list rather
			// than null.
			if (items == null)
				return null;

			ArrayList sorted = new ArrayList (items.Values);

			sorted.Sort (this);

			return sorted;
		}

		/// <summary>
		/// Creates the mru hashtable if it does not already exist
		/// </summary>
		/// <param name="mruType"></param>
		/// <returns>Cataloged hashtable where the key is the MRUUniqueKey and the data is an object derived from MRUBase</returns>
		private Hashtable GetMRUHash (string mruType)
		{
			Hashtable items;
			
			// Does table exist?
			if (_mruTypes.ContainsKey (mruType))
			{
				MRUCollection mrus = _mruTypes [mruType] as MRUCollection;
				items = mrus.Items;
			}
			else
			{
				MRUCollection thisMRU = new MRUCollection();

				thisMRU.CollectionType = mruType;

				items = thisMRU.Items;

				_mruTypes.Add (mruType, thisMRU);
			}

			return items;
		}

		/// <summary>
		/// Hashed list of MRU's where each MRU is the key fo the entries within that list. 
		/// This collection is serializable
		/// </summary>
		[XmlSerializable]
		public Hashtable Items
		{
			get
			{
				return _mruTypes;
			}
		}

		/// <summary>
		/// Comparer function, sorts the most recent item first
		/// </summary>
		/// <param name="x">MRUBase</param>
		/// <param name="y">another mrubase</param>
		/// <returns></returns>
		public int Compare (object x, object y)
		{
			MRUBase mx = x as MRUBase;
			MRUBase my = y as MRUBase;

			// my is compared with mx, so later times sort first. Entries that are not MRUBase
			// would become null here and throw.
			return my.TimeAddedToMRU.CompareTo (mx.TimeAddedToMRU);
		}

		public void Save ()
		{
			// On a shared install nothing is written; the list lasts only for the session.
			if (!ConfigurationSettings.IsPrivateInstall)
				return ;

			XmlSerializer xs = new XmlSerializer();
			xs.SerializeToFile (this, new Uri(_filePath));
		}
		#region Variables

		private string _filePath;
		private static Hashtable _mruTypes;

		private static MRUCatalog _self;
		private const string MRUFILENAME = "mrus.xml";
		#endregion
	}
}
