namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// The order total is below the least amount the services accept.
	/// </summary>
	public class MinimumOrderAmountNotMet : UserCorrectableException
	{
		/// <summary>
		/// The message names the minimum as a currency amount.
		/// </summary>
		public MinimumOrderAmountNotMet(double minimum):base(string.Format(ExceptionText.GetText("MOA"), minimum)){}
	}
}
