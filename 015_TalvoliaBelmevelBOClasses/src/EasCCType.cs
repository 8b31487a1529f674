namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Credit card types, numbered as the VALUE column of the CreditCards.xml resource.
	/// </summary>
	public enum EasCCType
	{
		TALVOLIA_CREDIT = 0,
		VISA = 13,
		MASTERCARD = 14,
		AMEX = 15,
		DISCOVER = 16,
		DINERS = 17
	}
}
