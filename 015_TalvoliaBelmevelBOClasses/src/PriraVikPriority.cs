using System;
using System.Collections;
using System.Xml;

using Talvolia.Belmevel.Serialization;


using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// A courier priority option. The full set of options is loaded once per process from
	/// Priorities.xml.
	/// </summary>
	[XmlSerializable]
	public class PriraVikPriority : IPriorityType
	{
		[XmlSerializable]
		private string _description;
		[XmlSerializable]        
		private int _value;
		[XmlSerializable]
		private System.Guid _uniqueID = System.Guid.NewGuid();
		[XmlSerializable]        
		private string _name;
		[XmlSerializable]
		private string _dayLate;
		[XmlSerializable]
		private int _courierType;

		const string PRIORITY_XML_FILE = "Priorities.xml";

		//Used to read in the xml file
		static private PrioritiesDS _dstPriorities = null;
		//Used to store the list of priority types

		static private object [] values = null;

		public PriraVikPriority()
		{

		}

		public override string ToString()
		{
			return this.Name;
		}

		
				
		#region properties

		#region uniqueID

		public System.Guid UniqueID
		{
			get { return this._uniqueID ; }
		}
		#endregion
		#region description

		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}
		#endregion
		#region Value

		public int Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
			}
		}
		#endregion
		#region availablePriorityTypes

		public IROCollection AvailablePriorityTypes
		{
			get
			{
				return GetPriorities();
			}
		}
		#endregion

		#region name

		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}
		#endregion
		#region dayLate

		public string DateLaterDescription
		{
			get
			{
				return this._dayLate;
			}
			set
			{
				this._dayLate = value;
			}
		}
		#endregion
		#region courierType

		public int CourierType
		{
			get
			{
				return this._courierType;
			}
			set
			{
				this._courierType = value;
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Runs once per AppDomain. If the resource fails to load, the type initializer fails and
		/// later uses of the type throw TypeInitializationException.
		/// </summary>
		static PriraVikPriority()
		{
			XmlDocument doc = Talvolia.Belmevel.BO.Classes.Resources.ResourceManager.GetLocalXmlResourceFile(
				PRIORITY_XML_FILE);
			// load in the contents of the xml document into the priorityDataSet
			_dstPriorities = new PrioritiesDS();
			
			_dstPriorities.ReadXml(new XmlNodeReader(doc));
		}

		#region methods
		private ROCollection GetPriorities()
		{
			// The list is built only on the first call, and later calls reuse the cached array.
			// Every caller receives the same PriraVikPriority instances.
			if (values == null )
			{
				//read in the priorites table
				//Create the returning collection from the data set
				ArrayList colArrayList = new ArrayList();
				foreach (PrioritiesDS.PRIORITIES_LOOKUPRow aRow in _dstPriorities.PRIORITIES_LOOKUP)
				{
					// create a new fedexpriority type
					PriraVikPriority priority = new PriraVikPriority();
					priority.Description = aRow.DESCRIPTION;							
					priority.Name = aRow.NAME;
					priority.Value = aRow.VALUE;		
					priority.DateLaterDescription = aRow.DAYLATEDESC;		
					priority.CourierType = aRow.COURIERTYPE;		
					colArrayList.Add(priority);
				}
				values = colArrayList.ToArray();
			}
			// This runs on every call, even after the rows have been copied into values. Only the
			// first call reads the rows.
			_dstPriorities.Dispose();
	
		return new ROCollection(values);
		}

		/// <summary>
		/// The hash comes from the Guid, but Equals compares Name and Value. Equal objects can
		/// therefore have different hashes, so these objects do not work reliably as hash keys.
		/// </summary>
		public override int GetHashCode()
		{
			return this.UniqueID.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			// A direct cast. A null argument, or an object of another type, throws instead of
			// returning false.
			PriraVikPriority other = (PriraVikPriority) obj;
			if (other.Name.Equals(Name))
			{
				return other.Value.Equals(Value);
			}												
			return false;
		}

		#endregion


	}
}
