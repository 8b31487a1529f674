/*
 * Loads the embedded state table once, through a static constructor, into a shared instance.
 * GetStates turns its rows into a cached read-only collection of StateDescriptor objects sorted by
 * abbreviation.
 */
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// The States class represents the states collection.
	/// </summary>
	public class States
	{
		#region Data Members
		private const string STATE_XML_FILE ="Talvolia.Belmevel.BO.Classes.Resources.States.xml";

		private const string STATE_LOOKUP_TABLE = "STATE_LOOKUP";
		private const string STATE_DESC_COLUMN = "DESCRIPTION";
		private const string STATE_ABBR_COLUMN = "ABBREV";

		private DataSet dsStates = null;
		#endregion
		#region Constructors
		private States()
		{
			this.dsStates = new DataSet();
			// The resource is looked up in the assembly that holds ContactInfo, and it must supply
			// a STATE_LOOKUP table with ABBREV and DESCRIPTION columns.
			this.dsStates.ReadXml(typeof(ContactInfo).Assembly.GetManifestResourceStream(STATE_XML_FILE));
		}
		#endregion
		#region Properties
		private static States _sharedInstance = null;
		public static States Instance
		{
			get
			{
				return _sharedInstance;
			}
		}
		#endregion
		#region Methods
		private static ROCollection _states = null;

		static States()
		{
			_sharedInstance = new States();
		}
		
		public ROCollection GetStates()
		{
			if (_states == null)
			{
				// Rows become descriptors only when none exist yet; each new StateDescriptor
				// registers itself, so the object is not kept here.
				if (StateDescriptor.GetStateList().Length == 0)
				{
					DataTable tbl = this.dsStates.Tables[STATE_LOOKUP_TABLE];
					foreach (DataRow row in tbl.Rows)
					{
						new StateDescriptor
							(
								row[STATE_ABBR_COLUMN].ToString(), 
								row[STATE_DESC_COLUMN].ToString()
							);
					}
				}

				// Cached in a static field, so descriptors created after this first call do not
				// appear in later results.
				_states = new ROCollection(StateDescriptor.GetStateList());
			}
			
			return _states;
		}
		#endregion

	}
}
