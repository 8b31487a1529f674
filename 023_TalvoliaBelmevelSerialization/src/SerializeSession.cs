/*
 * Serializes one or more objects with an XmlSerializer and can check the result by a round trip.
 * The constructors turn a single object into a one-element array and supply a default serializer
 * when none is given. Process() keeps the serialized data, or keeps the exception in ProcessError
 * and returns false. Verify() needs a successful Process() first. It deserializes the output,
 * checks the root count, serializes the roots again and compares the two DataSets table by table
 * on primary keys. Rows found only in the first serialization are returned as a difference DataSet
 * inside VerifyResult.
 */
namespace Talvolia.Belmevel.Serialization
{
	using System;
	using System.Data;

	using Talvolia.Belmevel.Common;

	public class SerializeSession
	{

		private XmlSerializer _serializer;

		private  Array _sourceObjects;

		private ISerializedData _serialObjectSet = null;

		private Exception _processException = null;

		public SerializeSession(XmlSerializer serializer, Array sourceObjects){

			this.Init(serializer, sourceObjects);
		}

		public SerializeSession(Array sourceObjects){

			this.Init(null, sourceObjects);
		}

		public SerializeSession(XmlSerializer serializer, object sourceObject){

			this.Init(serializer, sourceObject);
		}

		public SerializeSession(object sourceObject){

			this.Init(null, sourceObject);
		}

		private void Init(XmlSerializer serializer, object sourceObject){

			Array aryObjects;

			// An array passed as a plain object is used as the source array rather than being
			// wrapped.
			if (!(sourceObject is Array)){

				aryObjects = new object[] {sourceObject};
			}
			else {

				aryObjects = (Array)sourceObject;
			}

			this.Init(serializer, aryObjects);
		}

		private void Init(XmlSerializer serializer, Array sourceObjects){

			if (serializer == null){

				serializer = new XmlSerializer();
			}

			if (sourceObjects == null){

				throw new ArgumentNullException("sourceObjects");
			}

			// At least one source object is required.
			if (sourceObjects.Length <= 0){

				throw new ArgumentException("The sourceObjects array provided to " + this.GetType().FullName + " is empty.");
			}

			_serializer = serializer;

			_sourceObjects = sourceObjects;
		}

		public bool IsProcessComplete {

			get {

				return (_serialObjectSet != null);
			}
		}

		public Exception ProcessError {

			get {

				return _processException;
			}
		}

		public bool Process(){

			try {

				_serialObjectSet = _serializer.Serialize((object)_sourceObjects);

				// On success the previous error is cleared. On failure _serialObjectSet keeps any
				// earlier successful result, so IsProcessComplete can still be true.
				_processException = null;

				return true;
			}
			catch (System.Exception ex){

				_processException = ex;

				return false;
			}
		}

		public VerifyResult Verify(){

			if (!this.IsProcessComplete){

				throw new Exception("Cannot call the Verify() method prior to a successful call to the Process() method.");
			}

			IDeserialResultSet aryRoot = _serializer.Deserialize( _serialObjectSet.ToString() );

			// A mismatch in root count ends verification before any table comparison.
			if (aryRoot.Count != _sourceObjects.Length){

				return new VerifyResult("The number of root objects deserialized (" + aryRoot.Count.ToString() + ") does not match the number of items in the source object array (" + _sourceObjects.Length.ToString() + ").");
			}

			// The roots are serialized again in the order they were added, then compared with the
			// DataSet reloaded with its schema from the first output.
			ISerializedData objReserialObjectSet = _serializer.Serialize( (object)aryRoot.ToArrayList(false) );

			DataSet dstLoaded = Common.DataCommon.LoadDataSet( _serialObjectSet.ToString(), XmlReadMode.ReadSchema);

			DataSet dstReserial = objReserialObjectSet.GetDataSet();

			if (dstReserial == null){

				return new VerifyResult("No re-serialization difference data returned.");
			}

			dstLoaded.AcceptChanges();

			dstReserial.AcceptChanges();

			DataSet dstDiff = new DataSet();

			int c1 = 0;

			int c2 = 0;

			foreach (DataTable tblLoaded in dstLoaded.Tables){

				if (!dstReserial.Tables.Contains(tblLoaded.TableName)){

					// A table missing from the second serialization is copied whole into the
					// difference set, and all its rows count as unmatched.
					dstDiff.Tables.Add(tblLoaded.Copy());

					c1 += tblLoaded.Rows.Count;
				}
				else {

					// If a table is missing primary key info, the record comparison will fail
					//  to work correctly, so throw an error.
					if ( tblLoaded.PrimaryKey.Length <= 0) {

						throw new System.ArgumentNullException("No key information found in serialization file DataTable '" + tblLoaded.TableName + "'." );
					}

					DataTable tblReserial = dstReserial.Tables[tblLoaded.TableName];

					// Re-create the column references to account for the case where
					//  the primary key is loaded from the serialization file and records
					//  are compared with new columns created during refeed (that are not
					//  yet the primary keys of the DataTable.
					DataColumn[] aryLoadedCols = tblLoaded.PrimaryKey;

					// The loaded table's key columns are mapped by name onto the re-serialized
					// table and made its primary key, so the two tables are compared on the same
					// columns.
					DataColumn[] aryReserialCols = new DataColumn[aryLoadedCols.Length];

					int c3 = -1;

					foreach (DataColumn drcKeyCol in aryLoadedCols)
					{
						c3++;
						aryReserialCols[c3] = tblReserial.Columns[drcKeyCol.ColumnName];
					}

					tblReserial.PrimaryKey = aryReserialCols;


					foreach (DataRow drwLoaded in tblLoaded.Rows){

						// A row is matched by trying to import it into the re-serialized table. If
						// a row with the same key exists, ImportRow throws a constraint error,
						// which is ignored, and the row count stays the same. For example, loaded
						// key 5 already present means a match, while key 7 absent adds a row,
						// counts as unmatched and is copied to the difference set. Only key values
						// are compared, and unmatched rows remain in the re-serialized table.
						int RowCount1 = tblReserial.Rows.Count;
						try
						{
							tblReserial.ImportRow(drwLoaded);
						}
						catch
						{
						}
						int RowCount2 = tblReserial.Rows.Count;

						if (RowCount2 > RowCount1){

							if ( !dstDiff.Tables.Contains(tblLoaded.TableName) ){

								dstDiff.Tables.Add( tblLoaded.Clone() );
							}

							dstDiff.Tables[tblLoaded.TableName].ImportRow(drwLoaded);

							c1++;
						}
						else {

							System.Console.WriteLine("Match found in serialize/deserialize verification!");
						}

						// c2 counts rows only from tables present in both DataSets. c1 also
						// includes the rows of whole tables copied above.
						c2++;
					}
				}
			}

			System.Console.WriteLine(this.GetType().Name + ".Verify():  total records - " + c2.ToString() + ", no match count - " + c1.ToString());

			// An empty difference DataSet means every loaded row found a key match.
			return new VerifyResult( dstDiff );
		}

		public ISerializedData SerialObjectData { 
			get { 
				return _serialObjectSet;
			}
		}
	}
}
