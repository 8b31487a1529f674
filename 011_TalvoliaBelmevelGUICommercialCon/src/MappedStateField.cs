using System;
using System.ComponentModel;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps a state, kept by its abbreviation, to an editable field.
	/// </summary>
	[DefaultProperty("DefaultValue"), Serializable()]
	public class MappedStateField : MappedField
	{
		private string _value="";

		/// <summary>
		/// Default value
		/// </summary>
		[
		Description("Default value for this field. Leave blank or specify a value."),
		TypeConverter(typeof(Talvolia.Belmevel.GUI.CommercialConfiguration.Tool.StateConverter))
		]
		public string DefaultValue 
		{
			get
			{
				return _value;
			}
			set
			{
				_value=value;
			}
		}

		/// <summary>
		/// Shown on the collapsed row in the property grid. It is empty when no default is set, and
		/// " (enforced)" marks a locked default.
		/// </summary>
		public override string ToString()
		{
			string text="";
			if(_value!=null && _value.Length>0)
			{
				text = _value;
				if(!Editable)
				{
					text += " (enforced)";
				}
			}
			return text;
		}

		#region constructor
		public MappedStateField()
		{
			
		}
		#endregion

		#region get value

		/// <summary>
		/// Returns the registered descriptor, the very item a state combo box lists, or null when
		/// no default is set.
		/// </summary>
		public override object GetDefaultValue()
		{
			object val=null;

			if(_value!=null && _value.Length>0)
			{
				// The descriptors are registered when the state list is first built.
				States.Instance.GetStates();
				val = StateDescriptor.GetDescriptor(_value);
			}
			return val;
		}
		#endregion
	}
}
