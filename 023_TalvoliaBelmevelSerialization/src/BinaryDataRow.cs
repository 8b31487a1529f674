using System;
using System.Data;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Talvolia.Belmevel.Serialization {


	#region Type Summary:
	/// <summary>
	/// This class is used to return the serialized object state as a binary blob
	/// rather than serializing it at the time it's return. This is required
	/// to be able to efficiently cache the serialized object state since caching
	/// requires binary blob for this type of data.
	/// 
	/// This class also has a property to be able to the string version of the
	/// serialized data into the same data structure so that the same data structure
	/// can be used
	/// by both remote and local serialization 
	///</summary>
	#endregion
	/// <revision date="2004/05/21">Code and comments</revision>
	/// <revision date="2004/06/05">Final cleanup on comments</revision>
	/// <revision date="2004/07/14">Comments updated to reflect requirements</revision>
	[Serializable]
	public class BinaryDataRow{



		#region Fields



		#region object[] _dataColumnValues;
		/// <summary>
		/// These values are taken from DataRow.ItemArray, which gives a fresh array. They travel
		/// through XmlSerializer as an object array, so each value must be a type the serializer
		/// can write.
		/// </summary>
		private object[] _dataColumnValues;
		#endregion


		#region string _dataTableName;
		private string _dataTableName;
		#endregion


		#region string _serializedData;
		/// <summary>
		/// Cached ToString output is left out of binary serialization, so a copy rebuilds the text
		/// on first use. It is cleared only when a property setter changes the state.
		/// </summary>
		[NonSerialized] 
		private string _serializedData = null;
		#endregion


		#endregion

		
		
		#region Constructors




		#region BinaryDataRow()
		/// <summary>Private constructor assists with shallow deserialization input
		/// for subsequent copy.</summary>
		private BinaryDataRow() {}
		#endregion
		#region BinaryDataRow(string)
		/// <summary>Constructs a new instance of this type with serialized data as input.</summary>
		/// <param name="binaryDataString">Serialized data formatted as returned by <see cref="ToString" />.</param>
		/// <preconditions>Serialized output cannot be null.</preconditions>
		/// <postconditions>On successful exit, this instance will be initialized from the contents of the serialized data.</postconditions>
		internal BinaryDataRow(string binaryDataString) {

			// deserialize into a copy. Shallow copy the fields of copy.
			// Note: The rule of shallow and deep copies would apply here also
			// if the members were complex data values (which they're not).
			// I have chosen this method as opposed to the xmlserializer 
			// having access to these private members.
			//
			this.CopyFrom(
				BinaryDataRow.Deserialize(binaryDataString));
		}
		#endregion
		#region BinaryDataRow(DataRow)
		/// <summary>Constructs a new instance of this type with an 
		/// assigned value.</summary>
		/// <param name="sourceDataRow">This is the intended data row.</param>
		/// <preconditions>None, this parameter supports <see langword="null" /> value to return a default instance.</preconditions>
		/// <postconditions>None, this will also confirm success of call without exception
		/// and return non-null result for any non-null parameters.</postconditions>
		public BinaryDataRow(DataRow sourceDataRow) {
			// A null row leaves both fields null, so IsEmpty is true and DataTableName returns an
			// empty string.
			if (sourceDataRow == null) {

				this._dataColumnValues = null;
				this._dataTableName = null;

			} else {

				this._dataColumnValues = sourceDataRow.ItemArray;
				this._dataTableName = sourceDataRow.Table.TableName;
			}
		}
		#endregion





		#endregion




		#region Properties




		#region DataColumnValues
		/// <summary>Returns the data valueD.</summary>
		/// <value>Identifies the underlying values of a <see cref="DataRow"/> instance.
		/// This value is <see langword="null"/> if this instance was constructed with
		/// a <see langword="null" /> reference.</value>
		public object[] DataColumnValues {
			get {
				return _dataColumnValues;
			}
			set {
				this._dataColumnValues = value;
				this._serializedData = null;
			}
		}
		#endregion



		#region IsEmpty
		/// <summary>Identifies whether the <see cref="DataRow" /> provided at construction had a reference or not.</summary>
		/// <value>
		/// 	<c>True</c> (Visual Basic <see langword="True"/>) if no <see cref="DataRow" /> 
		/// reference was provided when this instance was constructed.  <c>False</c> (Visual Basic <see langword="False"/>) if 
		/// a <see cref="DataRow" /> reference was provided when this instance was constructed.
		/// </value>
		public bool IsEmpty {
			get {
				return _dataColumnValues == null;
			}
		}
		#endregion



		#region DataTableName
		/// <summary>Gets a name for the <see cref="DataTable" /> from which this instance
		/// is used.</summary>
		/// <value>The <see cref="DataTable.TableName" /> of the <see cref="DataTable" />
		/// obtained from the originating <see cref="DataRow" /> used to construct this instance.</value>
		public string DataTableName {
			get {
				if (this._dataTableName == null)
					return string.Empty;
				else
					return this._dataTableName;
			}
			set {
				this._dataTableName = value;
				this._serializedData = null;
			}
		}
		#endregion




		#endregion




		#region Methods
		#region ToString
		/// <summary>Get the string representation of the serialized 
		/// binary blob</summary>
		/// <remarks>
		/// The serialized text is produced once and kept in the
		/// _serializedData member, so no extra serializations are
		/// performed when the value is read again.
		/// </remarks>
		public override string ToString() {

			//Serialize and build the string result if not already produced.
			//
			if (this._serializedData == null) {

				// Serialize  to text
				//
				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);
				// XmlSerializer writes only public read/write members. The state here lives in
				// private fields and get-only properties, so which of them reach the text depends
				// on that rule.
				staticSerializer.Serialize(sw, this);
				sw.Close();

				// Return the result as a string value
				//
				this._serializedData = sb.ToString();

				// Guard against a null result.
				if (_serializedData == null) {
					// StringBuilder.ToString never returns null, so this branch does not run. The
					// cache stays non-null once set.
					this._serializedData = string.Empty;
				}
			}

			// Return serialized result as string.
			//
			return this._serializedData;
		}
		#endregion

		#region Deserialize(string)
		/// <summary>Allows to create a deserialized object from its serialized string.</summary>
		/// <param name="dataString">The serialized string to use to create the new instance.</param>
		/// <returns>A new instance with members initialized as directed by the serialized string.</returns>
		public static BinaryDataRow Deserialize(string dataString) {
			BinaryDataRow resultDataRow;
			if (dataString != null) {
				// Deserialize from text
				//
				StringReader sr = new StringReader(dataString);
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs are refused and no resolver is set, so the input cannot pull in external
				// entities or resources.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				XmlReader xr = XmlReader.Create(sr, settings);
				resultDataRow = (BinaryDataRow)staticSerializer.Deserialize(xr);
				xr.Close();
				sr.Close();
			}
			else {
				// Null input gives an empty instance from the private constructor, with IsEmpty
				// true, rather than an error.
				resultDataRow = new BinaryDataRow();
			}

			return resultDataRow;
		}
		#endregion

		#region CopyFrom(BinaryDataRow)
		/// <summary>Copies instance into this item.</summary>
		/// <param name="sourceInstance"> instance which is copied to be this object.</param>
		/// <preconditions>The parameter must not be <see langword="null" />.</preconditions>
		/// <postconditions>On successful exit, the fields of this instance equal those of the source.</postconditions>
		private void CopyFrom(BinaryDataRow sourceInstance) {
			if (sourceInstance == null)
				throw new ArgumentNullException("sourceInstance");
			
			// The array is shared rather than cloned, so the source and this instance hold the
			// same array.
			this._dataColumnValues = sourceInstance._dataColumnValues;
			this._dataTableName = sourceInstance._dataTableName;
		}
		#endregion


		#endregion



		#region Static Members



		#region staticSerializer
		/// <summary>
		/// Serializer shared by the serialization methods of this type.
		/// </summary>
		[NonSerialized]
		private static System.Xml.Serialization.XmlSerializer staticSerializer = new System.Xml.Serialization.XmlSerializer(typeof(BinaryDataRow));
		#endregion



		#endregion
	} // BinaryDataRow
} // Talvolia.Belmevel.Serialization
