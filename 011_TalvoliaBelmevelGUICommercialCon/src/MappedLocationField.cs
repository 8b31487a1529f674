using System;
using System.ComponentModel;
using System.Drawing.Design;
using Talvolia.Belmevel.GUI.CommercialConfiguration.Tool;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps a Kinko's production location to an editable field.
	/// </summary>
	[DefaultProperty("DefaultValue"), Serializable()]
	public class MappedLocationField : MappedField
	{
		private SimpleLocation _value=null;

		/// <summary>
		/// Default value
		/// </summary>
		[
		Description("Default value for this field. Leave blank or specify a value."),
		Editor(typeof(Talvolia.Belmevel.GUI.CommercialConfiguration.Tool.LocationEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SimpleLocation DefaultValue 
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
			if(_value!=null)
			{
				text = _value.ToString();
				if(!Editable)
				{
					text += " (enforced)";
				}
			}
			return text;
		}

		#region constructor
		public MappedLocationField()
		{
			
		}
		#endregion

		#region get value

		/// <summary>
		/// Returns the production location, the form held by the location combo box and the MRU
		/// catalog, or null when no default is set.
		/// </summary>
		public override object GetDefaultValue()
		{
			object val=null;

			if(_value!=null)
			{
				val = _value.ToTalvoliaProductionLocation();
			}
			return val;
		}
		#endregion
	}
}
