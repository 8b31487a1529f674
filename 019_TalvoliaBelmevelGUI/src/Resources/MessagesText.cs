using System;
using System.Resources;
using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.GUI.Resources {
	/// <summary>
	/// This class is used to provide multi-language support for messages to be presented to the user.
	/// The actual text resides in the .resx file
	/// </summary>
	public class MessagesText {

		/// <summary>
		/// Returns a language specific value for the key argument passed.
		/// </summary> 
		public static string GetText(string key){
			// Stays empty when the lookup throws or the key is missing, so callers get an empty
			// string rather than an exception or null.
			string returnVal="";
			try{
				ResourceManager manager = new ResourceManager(typeof(MessagesText));
				string text = manager.GetString(key);
				if (text != null) returnVal = text;
			}
        	catch(Exception exp) {
            	ExceptionManager exp_mgr = new ExceptionManager();
            	exp_mgr.HandleException(exp);
        	}
			return returnVal;
		}
	}
}
