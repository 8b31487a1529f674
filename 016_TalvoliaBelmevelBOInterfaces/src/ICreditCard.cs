namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICreditCard.
	/// </summary>
	public interface ICreditCard
	{
		/// <summary>
		/// The expanded name of the credit card type, maximum 20 characters.
		/// </summary>
		string Name {get;}

		/// <summary>
		/// The full name of the credit card, maximum 100 characters.
		/// </summary>
		string Description {get;}

		/// <summary>
		/// The numeric identifier of the credit card.
		/// </summary>
		int Value {get;}
	}
}
