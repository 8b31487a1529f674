using System;
using System.Collections;
using Talvolia.Belmevel.Serialization;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.BO.Classes
{
	#region TalvoliaProductionLocation Class

	[XmlSerializable]
	public class TalvoliaProductionLocation : MRUBase, ITalvoliaProductionLocation
	{
		private static string MRUKEY = "TalvoliaLocation";

		[XmlSerializable]
		private string _storeNumber = "";

		[XmlSerializable]
		private string _storeName;

		[XmlSerializable]
		private IContact _contact = new Contact();

		#region ITalvoliaLocation Members

		/// <summary>
		/// Name of the Talvolia store this location exists within.
		/// </summary>
		public string StoreName
		{
			get
			{
				return _storeName;
			}
			set
			{
				_storeName = value;
			}
		}

		/// <summary>
		/// Contact information for this location.
		/// </summary>
		public IContact LocationContactInfo
		{
			get
			{
				return _contact;
			}
			set
			{
				_contact = value;
			}
		}

		/// <summary>
		/// Store Number
		/// </summary>
		public string StoreNumber
		{
			get
			{
				return _storeNumber;
			}
			set
			{
				_storeNumber = value;
			}
		}
			
		#endregion

		#region Public methods
		
		/// <summary>
		/// Create a string representation of TalvoliaStore using StoreName
		/// </summary>
		public override string ToString()
		{
			return StoreName;
		}

		/// <summary>
		/// Method for determining whether or not a given location is the same as this one
		/// </summary>
		public override bool Equals(object obj)
		{
			TalvoliaProductionLocation objArg = obj as TalvoliaProductionLocation;
			if (objArg == null) 
				return false;
			// Only the store number decides equality; the name and contact are ignored.
			return objArg.StoreNumber.Equals( StoreNumber );
		}

		public override int GetHashCode()
		{
			// This must hash the same field Equals compares, or hashed collections would miss
			// equal locations.
			return this.StoreNumber.GetHashCode();
		}
		#endregion

		/// <summary>
		/// This exposes the same key as MRUType, so callers can look up this type's entries without
		/// an instance.
		/// </summary>
		public static string MRUTYPEKEY
		{
			get
			{
				return MRUKEY;
			}
		}

		#region IMRU Members

		public override int MaxItemsToStore
		{
			get
			{
				return 25;
			}
		}

		public override string MRUDisplay
		{
			get
			{
				return _storeName + " (" + _storeNumber + ")";
			}
		}

		public override string MRUType
		{
			get
			{
				return MRUKEY;
			}
		}

		public override string MRUUniqueKey
		{
			get
			{
				// The key is built from the display text, so it includes the name. For example,
				// "Main St" with number "0042" gives "MAINST(0042)". Two entries with the same
				// number but different names therefore stay separate in the list, even though
				// Equals treats them as the same.
				return MRUDisplay.Replace(" ","").ToUpper();  // strip out spaces and uppercase it.
			}
		}

		#endregion

	}//class

	#endregion //TalvoliaProductionLocation

	#region MRUCollection Class

	/// <summary>
	/// Encapsulates a collection of MRU items
	/// </summary>
	[XmlSerializable]
	class MRUCollection : IMRUCollection
	{
		#region ITalvoliaLocationCollection Members

		private string _type;
		[XmlSerializable]
		public string CollectionType
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		[XmlSerializable]
		public System.Collections.Hashtable Items
		{
			get 
			{
				return _table;
			}
		}

		private Hashtable _table = new Hashtable();

		#endregion

	}//class
	#endregion //MRUCollection
}
