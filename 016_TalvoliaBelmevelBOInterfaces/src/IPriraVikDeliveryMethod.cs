using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDeliveryMethod.
	/// </summary>
	public interface IPriraVikDeliveryMethod : IDeliveryMethod
	{
		/// <summary>
		/// A list of options including the object specifics such as name, description, or day(s) late.
		/// </summary>
		IROCollection AvailablePriorityOptions {get;}

		/// <summary>
		/// Work-around for deciding whether to use day-late or Priority description attributes for the object
		/// </summary>
		IPriorityType Priority {get; set;}

		/// <summary>
		/// Represents the Priority property has changed.
		/// </summary>
		event EventHandler PriorityChanged;

		/// <summary>
		/// Description comprising of the name and status
		/// </summary>
		string PriorityDescription {get;}

		/// <summary>
		/// This flag pairs with UseDayLateDescriptionChanged below. IPriorityType carries both a
		/// DateLaterDescription and a Description to choose between.
		/// </summary>
		bool UseDayLateDescription {get;set;}
		/// <summary>
		/// Raised for UseDayLateDescription, separately from PriorityChanged.
		/// </summary>
		event EventHandler UseDayLateDescriptionChanged;
	}
}
