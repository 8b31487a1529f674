using System.Collections;

namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// Required contact fields were left empty; the message lists them.
	/// </summary>
	public class ContactFieldsMissingException : UserCorrectableException
	{
		public ContactFieldsMissingException(ICollection missingFields):base(GetMessage(missingFields)){}

		private static string GetMessage(ICollection missingFields)
		{
			ArrayList names = new ArrayList();
			foreach (object field in missingFields)
				names.Add(field.ToString());
			return string.Format(ExceptionText.GetText("CFM"), string.Join(", ", (string[])names.ToArray(typeof(string))));
		}
	}
}
