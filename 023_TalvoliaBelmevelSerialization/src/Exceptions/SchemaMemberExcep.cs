using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Base class for discrepancies between a member and the DataSet schema.</summary>
	public class SchemaMemberExcep : Exception {
		
		#region Fields


		#region string mstrMemberName
		/// <summary>Name of the member concerned.</summary>
		protected string mstrMemberName;
		#endregion


		#endregion

		#region Constructors


		#region SchemaMemberExcep(MemberName)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="MemberName">Name of the member concerned.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public SchemaMemberExcep(string MemberName) {

			// If a member name is not provided (or is empty), then leave member name empty
			//
			if (MemberName == null || MemberName == string.Empty) {
				// Null and empty are both stored as empty, so mstrMemberName is never null after
				// construction. A whitespace-only name is kept as given.
				this.mstrMemberName = string.Empty;

			// Otherwise, the member name provided is valid
			} else {

				// So set it asis
				//
				this.mstrMemberName = MemberName;
			}
		}
		#endregion


		#endregion

		#region Properties
		/// <summary>Gets the name of the member concerned.</summary>
		/// <value>The member name, or an empty string if none was provided.</value>
		public string MemberName {
			get {
				// The null check only matters for derived types, since the protected field can be
				// reassigned after construction.
				if (this.mstrMemberName == null) {
					return string.Empty;
				} else {
					return this.mstrMemberName;
				}
			}
		}


		#region Message
		/// <summary>Override of <see cref="Exception.Message" /> with default value for all SchemaMember-based classes in this namespace.</summary>
		/// <value>A specific message if <see cref="MemberName" /> is defined for this instance, a generic message otherwise.</value>
		public override string Message {
			get {
				// Without a name, the text gives the assembly of the runtime type. For a derived
				// exception defined elsewhere, that is the deriving assembly, not this one.
				if (this.mstrMemberName != null && this.mstrMemberName != string.Empty)
					return 
						"A discrepancy was found regarding member '" + this.mstrMemberName + "' " +
						"between the reflected member information and the DataSet schema " +
						"generated for the defining type.";
				else
					return 
						"Member name unavailable for deserialization process in " +
						this.GetType().Assembly.GetName().Name + ".";
			}
		}
		#endregion
		#endregion

	} // SchemaMemberExcep

} // Talvolia.Belmevel.Serialization.Exceptions
