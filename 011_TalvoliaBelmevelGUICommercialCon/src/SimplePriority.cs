using System;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Delivery priority kept in the configuration file: its name and value, which PriraVikPriority
	/// compares.
	/// </summary>
	[Serializable()]
	public class SimplePriority
	{
		private string _name="";
		private int _value=0;

		public SimplePriority()
		{
		}

		public string Name
		{
			get {return _name;}
			set {_name=value;}
		}

		public int Value
		{
			get {return _value;}
			set {_value=value;}
		}

		public static SimplePriority FromPriorityType(IPriorityType priorityType)
		{
			SimplePriority priority = new SimplePriority();
			priority.Name = priorityType.Name;
			priority.Value = priorityType.Value;
			return priority;
		}

		/// <summary>
		/// Returns the available priority of this name and value, or null when none is.
		/// </summary>
		public IPriorityType ToPriorityType()
		{
			foreach(IPriorityType priorityType in new PriraVikPriority().AvailablePriorityTypes)
			{
				if(priorityType.Name==_name && priorityType.Value==_value)
				{
					return priorityType;
				}
			}
			return null;
		}

		public override string ToString()
		{
			return _name;
		}
	}
}
