namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IPriraVikPriorityType.
	/// </summary>
	public interface IPriorityType
	{
		/// <summary>
		/// The long name of the delivery option.
		/// </summary>
		string Name {get;set;}

		/// <summary>
		/// The verbose description of the delivery option.
		/// </summary>
		string Description {get;set;}

		/// <summary>
		/// Identifies option that is UseDayLate description rather than Priority description
		/// </summary>
		int Value {get;set;}

		/// <summary>
		/// Uses the number of business days late rather than the priority description string  
		/// </summary>
		string DateLaterDescription { get; set;}

		/// <summary>
		/// The service for which the priority option is valid.
		/// </summary>
		int CourierType {get;set;}

		///<summary>
		///	 List of priorities that should be available.
		/// </summary>
		IROCollection AvailablePriorityTypes { get; }
	}
}
