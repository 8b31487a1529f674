/*
 * Reports a DataTable that cannot be read as serialized object data. Message appends any custom
 * text, trimmed and after two spaces, to a fixed sentence.
 */
using System;

namespace Talvolia.Belmevel.Serialization.Exceptions {
	/// <summary>
	/// Indicates that a DataTable is not valid for reading serialized object data.
	/// </summary>
	public class InvalidSerialObjectTable : Exception {
		public InvalidSerialObjectTable() {
		}

		public InvalidSerialObjectTable(string customText) {
			this.mstrCustomText = customText;
		}

		#region mstrCustomText
		private string mstrCustomText = null;

		public string CustomText {
			get {
				if (mstrCustomText == null)
					return string.Empty;
				else
					return this.mstrCustomText.Trim();
			}
		}

		#endregion

		public override string Message {
			get {
				string result = 
					"Not a valid DataTable for reading serialized object data.";
				// CustomText never returns null, so its Length can be tested directly; text that
				// is only whitespace trims to empty and is left out.
				if (CustomText.Length > 0)
					result += "  " + this.CustomText;
				return result;
			}
		}

	} // InvalidSerialObjectTable
} // Talvolia.Belmevel.Serialization.Exceptions
