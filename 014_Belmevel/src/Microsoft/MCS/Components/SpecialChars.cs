namespace Microsoft.MCS.Components
{
	/// <summary>
	/// Named by AccessConnect's using alias; nothing in the add-ins reads a member of it.
	/// </summary>
	public class SpecialChars
	{
	}
}
