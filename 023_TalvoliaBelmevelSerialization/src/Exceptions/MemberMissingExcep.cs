namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Indicates that the declared member in the 
	/// embedded schema of a <see cref="System.Data.DataTable"/> was not 
	/// found on the type definition for the target deserialized instance.</summary>
	public class MemberMissingExcep : SchemaMemberExcep {


		#region Fields


		#region bool

		/// <summary>Whether the member was missing during deserialization.</summary>
		private bool		mblnOnDeserialize;
		#endregion


		#endregion

		#region Constructors


		#region MemberMissingExcep(string,bool)
		/// <summary>Constructs a new instance of this type.</summary>
		/// <param name="MemberName">Name of the missing member.</param>
		/// <param name="OnDeserialize">True if the member was missing during deserialization.</param>
		/// <preconditions>None, this parameter supports <see langword="null"/> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception and return non-null result for any non-null parameters.</postconditions>
		public MemberMissingExcep(string MemberName, bool OnDeserialize)
			:base(MemberName) {
			// This flag picks the wording. True blames the target object during deserialization,
			// and false blames the source object during serialization, named through a DataColumn.
			this.mblnOnDeserialize = OnDeserialize;

		}
		#endregion


		#endregion

		#region Properties



		#region Message
		/// <summary>Override of <see cref="SchemaMemberExcep.Message" /> for this instance.</summary>
		/// <value>Identifies the changes of serialization or deserialization which indicate a failure of the schema to match.</value>
		public override string Message {
			get {
				// MemberName is never null, so an empty name gives "Member '' not found ..."
				// rather than the base class's no-name text.
				if (this.mblnOnDeserialize)
					return 
						"Member '" + base.MemberName + "' not found on the target "
						+ "object for deserialization.";
				else
					return 
						"Member '" + base.MemberName + "' not found on the source "
						+ "object for serialization as identified by the DataColumn "
						+ "of that name in the target DataTable provided.";
			}
		}
		#endregion
		#endregion

	} // MemberMissingExcep

} // Talvolia.Belmevel.Serialization.Exceptions
