/*
 * Stores an optional delivery priority default for the configuration grid, chosen through
 * PriorityEditor. ToString supplies the grid's summary text, and GetDefaultValue hands the
 * controller a priority object built from the stored value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Talvolia.Belmevel.GUI.CommercialConfiguration.Tool;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps a PriraVik delivery priority value to an editable field.
	/// </summary>
	[DefaultProperty("DefaultValue"), Serializable()]
	public class MappedDeliveryTypeField : MappedField
	{
		private SimplePriority _value=null;

		/// <summary>
		/// Default value
		/// </summary>
		[
		Description("Default value for this field. Leave blank or specify a value."),
		Editor(typeof(Talvolia.Belmevel.GUI.CommercialConfiguration.Tool.PriorityEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SimplePriority DefaultValue 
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
		
		public override string ToString()
		{
			string text="";
			if(_value!=null)
			{
				text = _value.Name;
				if(!Editable)
				{
					// Shown only alongside a value. An unset field gives empty text whatever its
					// Editable flag is.
					text += " (enforced)";
				}

			}
			return text;
		}

		#region constructor
		public MappedDeliveryTypeField()
		{
			
		}
		#endregion

		#region get value

		public override object GetDefaultValue()
		{
			object val=null;
			
			// Unset yields null, so bound controls keep their own selection.
			if(_value!=null)
			{
				val = _value.ToPriorityType();
			}
			return val;
		}
		#endregion
	}
}
