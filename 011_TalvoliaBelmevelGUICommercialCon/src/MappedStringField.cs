using System;
using System.ComponentModel;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps a text value to an editable field.
	/// </summary>
	[DefaultProperty("DefaultValue"), Serializable()]
	public class MappedStringField : MappedField
	{
		private string _value="";

		/// <summary>
		/// Default value
		/// </summary>
		[
		Description("Default value for this field. Leave blank or specify a value.")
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
		public MappedStringField()
		{
			
		}
		#endregion

		#region get value

		/// <summary>
		/// Returns the text itself; the controller takes an empty one as no default.
		/// </summary>
		public override object GetDefaultValue()
		{
			return _value;
		}
		#endregion
	}
}
