namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Indicates that the type declared for a member in the schema does not match the actual type.</summary>
	public class TypeMismatchExcep : SchemaMemberExcep {


		#region Constructors


		#region TypeMismatchExcep(string)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="memberName">Name of the mismatching member.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public TypeMismatchExcep(string memberName)
			:base(memberName) {
		}
		#endregion


		#endregion

		#region Properties



		#region Message
		/// <summary>Override of <see cref="SchemaMemberExcep.Message" /> reporting the name of the discrepancy and the type incompatibilities.</summary>
		public override string Message {
			// Unlike the base message, this one has no fallback for an empty name and gives
			// "member ''" in that case.
			get {
				return 
					"A mismatch was found between the type declared for member '" + this.MemberName + "' " +
					"in the schema versus the actual type found.";
			}
		}
		#endregion
		#endregion

	} // TypeMismatchExcep

} // Talvolia.Belmevel.Serialization.Exceptions
