using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Default message illustrates incompatibility with the type no supporting other code.
	/// </summary>
	public class TypeNotSupportedExcep : Exception {


		#region Fields


		#region string mstrCustomText
		/// <summary>Additional text appended to the default message.</summary>
		private string mstrCustomText;
		#endregion


		#endregion

		#region Constructors


		#region TypeNotSupportedExcep(string)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="CustomText">Additional text appended to the default message.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public TypeNotSupportedExcep(string CustomText) {
			this.mstrCustomText = CustomText;
		}
		#endregion


		#endregion

		#region Properties



		#region Message
		/// <summary>Override of <see cref="Exception.Message" /> naming the assembly and any custom text.</summary>
		public override string Message {
			get {

				string message = 
					"The type of object provided cannot be serialized the " +
					this.GetType().Assembly.GetName().Name + " assembly.";
				// Custom text is trimmed and appended after two spaces only when it is not blank.
				// The assembly named is the one defining the runtime exception type.
				if (mstrCustomText != null && mstrCustomText.Trim() != string.Empty)
					message += "  " + mstrCustomText.Trim();

				return message;
			}
		}
		#endregion
		#endregion

	} // TypeNotSupportedExcep

} // Talvolia.Belmevel.Serialization.Exceptions
