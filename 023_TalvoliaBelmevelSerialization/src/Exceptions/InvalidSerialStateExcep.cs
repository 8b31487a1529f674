using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Indicates that the object state provided cannot be deserialized.
	/// </summary>
	public class InvalidSerialStateExcep : Exception {

		#region Constructors

		/// <summary>
		/// With no message set, Message falls back to the default text.
		/// </summary>
		public InvalidSerialStateExcep() {
			this.mstrMessage = null;
		}

		public InvalidSerialStateExcep(string strMessage) {
			this.mstrMessage = strMessage;
		}

		/// <summary>
		/// The message goes to the base class and to mstrMessage, so the Message override
		/// below returns strMessage when it is set, and InnerException is
		/// still kept.
		/// </summary>
		public InvalidSerialStateExcep(string strMessage, Exception innerExcep)
			: base(strMessage, innerExcep) {
			this.mstrMessage = strMessage;
		}

		#endregion




		#region mstrMessage

		private string mstrMessage;

		#endregion




		#region Message
		/// <summary>Override of <see cref="Exception.Message" /> that will
		/// return a default message when no custom message has been explicity 
		/// specified.</summary>
		/// <value>If the <see cref="Exception.Message" /> has not been changed
		/// from the default <see cref="String" /> <see langword="null" />, a 
		/// default message that explains reading of the requested state
		/// failed.</value>
		public override string Message {
			get {
				// Null, empty or whitespace-only text all count as no message and give the
				// default.
				if (this.mstrMessage == null || this.mstrMessage.Trim() == string.Empty)
					return "The object state provided cannot be used for deserialization "
						+ "to the type specified.";
				else
					return this.mstrMessage;
			}
		}
		#endregion




	} // InvalidSerialStateExcep
} // Talvolia.Belmevel.Serialization.Exceptions
