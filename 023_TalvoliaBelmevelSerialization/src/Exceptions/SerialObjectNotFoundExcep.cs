using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>Replacement exception for when
	/// the expected object with the data requested to be deserialized
	/// can't be found.</summary>
	public class SerialObjectNotFoundExcep : Exception {
		public SerialObjectNotFoundExcep() {
		}

		public override string Message {
			get {
				// The key type's full name is taken by reflection, so renaming SerialObjectKey
				// changes this text.
				return
					"Unable to locate a serialized object DataRow using the "
					+ "specified " + typeof(SerialObjectKey).FullName + ".";
			}
		}

	} // SerialObjectNotFoundExcep
} // Talvolia.Belmevel.Serialization.Exceptions
