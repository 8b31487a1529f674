using System.Collections;

namespace Talvolia.Belmevel.BO.Classes.Driving
{
	/// <summary>
	/// The texts shown for a center the map service reports as unavailable, looked up by its
	/// availability reason code. An unknown code gets the general text.
	/// </summary>
	public class CenterUnavailableMessages
	{
		private CenterUnavailableMessages()
		{
		}

		private const string DEFAULT_CODE = "0";

		// reason code -> { reason text, solution text }
		private static Hashtable _messages = new Hashtable();

		static CenterUnavailableMessages()
		{
			_messages[DEFAULT_CODE] = new string[] {"This center is not available at the requested pickup time.", "Choose another pickup time or another center."};
			_messages["1"] = new string[] {"This center is closed on the requested pickup day.", "Choose another day or another center."};
			_messages["2"] = new string[] {"This center is closed at the requested pickup time.", "Choose a time within the center's hours, or another center."};
		}

		public static string GetText(string reasonCode)
		{
			return GetMessages(reasonCode)[0];
		}

		public static string GetSolutionText(string reasonCode)
		{
			return GetMessages(reasonCode)[1];
		}

		private static string[] GetMessages(string reasonCode)
		{
			string[] messages = (string[])_messages[reasonCode];
			if (messages == null)
				messages = (string[])_messages[DEFAULT_CODE];
			return messages;
		}
	}
}
