namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Replacement class used where schema used to contained readonly field(s)
	/// is impossible to set due to the readonly modifier
	/// </summary>
	public class MemberReadOnlyExcep : SchemaMemberExcep {


		#region Constructors


		#region MemberReadOnlyExcep(string)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="MemberName">Name of the read-only member.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public MemberReadOnlyExcep(string MemberName)
			:base(MemberName) {

		}
		#endregion


		#endregion

		#region Properties



		#region Message
		/// <summary>Override of <see cref="SchemaMemberExcep.Message" /></summary>
		public override string Message {
			// This override replaces the base message entirely, so the schema-discrepancy wording
			// is never used for this type.
			get {
				string memberText;
				// MemberName is empty, never null, when no name was given, so comparing with the
				// empty string covers both cases. With no name the text reads "Member could not be
				// assigned ...".
				if (this.MemberName != string.Empty) 
					memberText = "Member '" + base.MemberName + "'";
				else
					memberText = "Member";
					
				return memberText
					+ " could not be assigned by the deserialization process because "
					+ "it is read-only.";
			}
		}
		#endregion
		#endregion

	} // MemberReadOnlyExcep
} // Talvolia.Belmevel.Serialization.Exceptions
