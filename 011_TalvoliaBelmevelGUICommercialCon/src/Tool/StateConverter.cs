using System;
using System.Collections;
using System.ComponentModel;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration.Tool
{
	/// <summary>
	/// Offers the state abbreviations as a drop-down list in the property grid. The first entry is
	/// blank, for no default.
	/// </summary>
	public class StateConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList abbreviations = new ArrayList();
			abbreviations.Add("");
			foreach(StateDescriptor state in States.Instance.GetStates())
			{
				abbreviations.Add(state.Abbreviation);
			}
			return new StandardValuesCollection(abbreviations);
		}
	}
}
