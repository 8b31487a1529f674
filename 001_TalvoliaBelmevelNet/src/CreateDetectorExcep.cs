/*
 * Reports a failure to find or build a connection detector by reflection, with a message naming
 * the type and the inner exception's type and message.
 */
using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Reflection error loading and/or instantiating a connection detector.
	/// </summary>
	public class CreateDetectorExcep : System.Exception
	{
		public CreateDetectorExcep(string detectorTypeName, System.Exception innerException)
			: base(GetMessage(detectorTypeName, innerException), innerException) {}

		private static string GetMessage(string detectorTypeName, System.Exception innerException)
		{
			string err = "Failed to create an instance of the net detection class";
			
			// A null or blank name is left out, and a padded name such as " Foo " appears as
			// 'Foo'.
			if (detectorTypeName != null && detectorTypeName.Trim().Length > 0){
				err += " '" + detectorTypeName.Trim() + "'";}
			
			if(innerException != null)
				err += ":  {" + innerException.GetType().FullName + "} " + innerException.Message;
			else 
				err += ".";

			return err;
		}
	}
}
