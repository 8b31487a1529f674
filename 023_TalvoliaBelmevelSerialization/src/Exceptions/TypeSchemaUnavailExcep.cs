using System;
using System.Data;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Indicates that no serialized type information was found in a DataTable schema.
	/// </summary>
	public class TypeSchemaUnavailExcep : Exception {
		public TypeSchemaUnavailExcep()	{
		}

		/// <summary>
		/// The table type name comes from typeof(DataTable).Name, so the text reads "DataTable" and
		/// never changes between instances.
		/// </summary>
		public override string Message {
			get {
				return
					"No serialized object type information found in the embedded schema "
					+ "of the " + typeof(DataTable).Name	+ " provided.";
			}
		} // Message

	} // TypeSchemaUnavailExcep

} // Talvolia.Belmevel.Serialization.Exceptions
