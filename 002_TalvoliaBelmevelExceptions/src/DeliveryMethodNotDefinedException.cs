namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A shipment has no delivery method yet.
	/// </summary>
	public class DeliveryMethodNotDefinedException : UserCorrectableException
	{
		private static string defaultMessage=ExceptionText.GetText("DMN");
		public DeliveryMethodNotDefinedException():base(defaultMessage){}
	}
}
