using System;
using System.ComponentModel;

namespace Talvolia.Belmevel.GUI.CommercialConfiguration
{
	/// <summary>
	/// Base class for a configuration field with a default value and an editable flag.
	/// </summary>
	[Serializable()]
	public abstract class MappedField
	{
		/// <summary>
		/// Must stay equal to the DefaultValue(true) attribute below. XmlSerializer leaves the
		/// element out when the value matches it.
		/// </summary>
		private bool _editable=true;

		//restrict extension of class
		#region constructor
		protected MappedField()
		{
		}
		#endregion

		/// <summary>
		/// Is field editable in File, Print?
		/// </summary>
		[
		Description("Whether or not users can edit this field in File, Print PriraVik Kinko's."),
		DefaultValue(true)
		]
		public bool Editable
		{
			get
			{
				return _editable;
			}
			set
			{
				_editable=value;
			}
		}

		#region methods

		/// <summary>
		/// Returns the value in the form the mapped control holds, or null for no default.
		/// </summary>
		public abstract object GetDefaultValue();
		#endregion
	}
}
