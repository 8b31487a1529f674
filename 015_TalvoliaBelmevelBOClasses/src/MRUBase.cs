using System;
using System.Windows.Forms;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// The generic/abstract object that all MRU objects derive from, and which provides much of the required functionality. MRU object do not have to derive from this class , but should if they don't wish to start MRU functionality from scratch.
	/// </summary>
	[XmlSerializable] 
    public abstract class MRUBase
	{
		#region Local variables

		[XmlSerializable]
		private DateTime _time = DateTime.Now;
		private MRUCatalog _catalog = null;

		#endregion

		#region Constructors

		// Constructor
		public MRUBase()
		{}

		#endregion
		/// <summary>
		/// The grouping object for MRU groupings.
		/// </summary>
		public MRUCatalog Catalog
		{
			get
			{
				return _catalog;
			}
			set
			{
				_catalog = value;
			}
		}
		/// <summary>
		/// Gets a required value specifying what type of MRU this is. This should be unique for MRU types.
		/// </summary>
		public abstract string MRUType { get;}
		/// <summary>
		/// Gets a required value specifying an identifer for this instance.
		/// </summary>
		public abstract string MRUUniqueKey { get;}
		/// <summary>
		/// Gets a required value that specifies how the MRU will be displayed.
		/// </summary>
		public abstract string MRUDisplay{ get;}
		/// <summary>
		/// Gets a required value specifiying the maximum number of MRU items to store for this MRU type.
		/// </summary>
		public abstract int MaxItemsToStore{ get;}
		/// <summary>
		/// Overriden the return the value of the MRUDisplah member.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return this.MRUDisplay;
		}
		#region Public Properties

		/// <summary>
		/// Gets or sets the  value specifying the date and time this instance was added to the MRUCatalog object.
		/// </summary>
		[XmlSerializable] 
		public DateTime TimeAddedToMRU
		{
			get {return _time;}
			set {_time = value;}			
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Adds Itself to the MRUCatalog object it is bound to, if no MRUCatalog exists then an error is returned. 
		/// </summary>
		public void AddThisToMRUCatalog()
		{
			if(this.Catalog == null)
			{
				// With no catalog bound, adding fails instead of being skipped.
				throw new Exception("Catalog not defined for MRU object " );
			}
			this.Catalog.Add( this );
		}
		#endregion
		public override int GetHashCode()
		{
			// The hash combines the type and the key. For example, MRUType "Job" and key "42" hash
			// as "Job|42", so the same key under different types hashes differently.
			return (this.MRUType + "|" + this.MRUUniqueKey).GetHashCode();
		}
	}
}
