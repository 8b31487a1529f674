using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Override of exception class to identify when no default constructor is available from a serialized type definition.</summary>
	public class NoDefaultConstructExcep : Exception {


		#region Fields



		#region Type mobjType
		/// <summary>Locally stored type lacking a default constructor.</summary>
		private Type mobjType;
		#endregion


		#endregion

		#region Constructors


		#region NoDefaultConstructExcep()
		/// <summary>Constructs a new instance of this type.</summary>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public NoDefaultConstructExcep() {

		}
		#endregion
		#region NoDefaultConstructExcep(Type)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="objType">The type lacking a default constructor.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public NoDefaultConstructExcep(Type objType) {
			// Null is allowed. Message then says "the specified type" instead of a type name.
			this.mobjType = objType;
		}
		#endregion


		#endregion

		#region Properties



		#region Message
		/// <summary>Override of <see cref="Exception.Message" /> for this instance.</summary>
		/// <value>Identifies the type for which no default constructor was found.</value>
		public override string Message {
			get {
				string targetType;
				// A non-null type is shown by FullName. For a generic parameter type FullName can
				// itself be null, and then the message holds an empty name.
				if (this.mobjType == null)
					targetType = "the specified type";
				else
					targetType = this.mobjType.FullName;
				
				return
					"Deserialization process found no default (zero-parameter) "
					+ "constructor found for " + targetType + ".";
			}
		}
		#endregion
		#endregion

	} // NoDefaultConstructExcep
} // Talvolia.Belmevel.Serialization.Exceptions
