/*
 * Stores an optional credit card default for the configuration grid, edited through
 * CreditCardEditor. ToString supplies the grid's summary text, and GetDefaultValue converts the
 * stored value for the controller.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.GUI.CommercialConfiguration.Tool;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Maps a credit card value to an editable field.
	/// </summary>
	[DefaultProperty("DefaultValue"), Serializable()] 
	public class MappedCreditCardField : MappedField
	{
		private SimpleCreditCard _value=null;

		/// <summary>
		/// Default value
		/// </summary>
		[
		Description("Default value for this field. Leave blank or specify a value."),
		Editor(typeof(Talvolia.Belmevel.GUI.CommercialConfiguration.Tool.CreditCardEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public SimpleCreditCard DefaultValue 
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
					// Marks a value users cannot change. With no value the text stays empty even
					// when the field is not editable.
					text += " (enforced)";
				}
			}
			return text;

		}

		#region constructor
		public MappedCreditCardField()
		{
			
		}
		#endregion

		#region get value

		public override object GetDefaultValue()
		{
			object val=null;

			// With no value the result is null, which the controller treats as no default.
			if(_value!=null)
			{
				val = _value.ToCreditCard();
			}
			return val;
		}

		#endregion
	}
}
