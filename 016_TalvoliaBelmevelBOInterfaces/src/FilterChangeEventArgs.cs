using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Event argument when the filter criteria has changed
	/// </summary>
	public class FilterChangeEventArgs : System.EventArgs
	{
		#region Fields (2) 

		IOptionSelectionSet _filterSettings;
		/// <summary>
		/// Handlers see false until one of them sets Cancel.
		/// </summary>
		bool _cancel = false;

		#endregion Fields 

		#region Constructors (1) 

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="filterSettings">Returns the settings that will applied.</param>
		public FilterChangeEventArgs(IOptionSelectionSet filterSettings)
		{
			// Rejecting null here means the stored settings are never null for the life of the
			// arguments object.
			if (filterSettings == null)
				throw new System.ArgumentNullException("filterSettings");

			_filterSettings = filterSettings;
		}

		#endregion Constructors 

		#region Properties (1) 

		/// <summary>
		/// Set to true to cancel the change event.
		/// </summary>	
		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}

		#endregion Properties 
	}
}
