namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// A field's value is not in the form the field needs; the message names the field.
	/// </summary>
	public class InvalidFieldFormatException : UserCorrectableException
	{
		public InvalidFieldFormatException(string fieldName):base(string.Format(ExceptionText.GetText("IFF"), fieldName)){}
	}
}
