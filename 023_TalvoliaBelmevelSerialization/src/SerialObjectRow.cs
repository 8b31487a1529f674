/*
 * Wraps one untyped row of a serialized object table. It reads the row's serial ID through the
 * table's ID column, builds the row's SerialObjectKey, and finds its parent-link rows in the
 * SerialObjectParent table of the same CustomSerialDS. The SerialObjectTable description of the
 * row's table is created on first use and then reused.
 */
using System;
using System.Data;

namespace Talvolia.Belmevel.Serialization {

	//This is not a typed DataSet!
	internal class SerialObjectRow {

		public const int NULL_RELATION_ID = -1;

		public const int NULL_SERIAL_OBJECT_ID = -1;

		private DataRow mdrwSerialObject;

		private SerialObjectTable mobjTableInfo = null;

		public SerialObjectRow(DataRow drwSerialObject){

			if (drwSerialObject == null){

				throw new ArgumentNullException( typeof(DataRow).FullName );
			}

			mdrwSerialObject = drwSerialObject;
		}

		public bool HasSerialObjectID {

			get {

				return (this.SerialObjectID != NULL_SERIAL_OBJECT_ID);
			}
		}

		public RelationInstances GetParents(){

			DataRow[] drwParents;

			CustomSerialDS dstResultState = (CustomSerialDS)mdrwSerialObject.Table.DataSet;

			// Parent-link rows are matched on the child's serial ID alone.
			string strFilter = "ChildSerialObjectID = " + this.SerialObjectID.ToString();

			drwParents = dstResultState.SerialObjectParent.Select(strFilter);

			// The as cast yields null unless the returned array's runtime type is
			// SerialObjectParentRow[], and RelationInstances treats null as no parents.
			return new RelationInstances(drwParents as CustomSerialDS.SerialObjectParentRow[]);
		}

		public bool HasParentRelation(){

			return this.GetParents().Count > 0;
		}

		public SerialObjectTable ParentTableInfo {

			get {

				if (mobjTableInfo == null){

					mobjTableInfo = new SerialObjectTable(mdrwSerialObject.Table);
				}

				return mobjTableInfo;
			}
		}

		public bool IsSerializedObject(){

			return this.ParentTableInfo.IsSerialObjectTable();
		}

		public Type SourceObjectType {

			get {

				return this.ParentTableInfo.GetObjectType();
			}
		}

		public SerialObjectKey GetSerialObjectKey(){

			int intSerialObjectID = this.SerialObjectID;

			if (intSerialObjectID == NULL_SERIAL_OBJECT_ID){

				// A row without a usable ID gets the empty key, which DeserialResultSet.Add
				// refuses.
				return SerialObjectKey.Empty;
			}
			else {

				return new SerialObjectKey(mdrwSerialObject.Table.TableName, intSerialObjectID );
			}
		}

		/// <summary>
		/// The cell's text is parsed as an int, so the value 42 gives "42" and then 42. A missing
		/// ID column, a DBNull cell or text that does not parse gives -1.
		/// </summary>
		public int SerialObjectID {

			get {

				DataColumn dtcSerialObjectID = this.ParentTableInfo.SerialObjectIDColumn;

				if (dtcSerialObjectID != null){

					try {

						if ( !mdrwSerialObject.IsNull(dtcSerialObjectID) ){

							return int.Parse(mdrwSerialObject[dtcSerialObjectID].ToString());
						}
						else {

							return NULL_SERIAL_OBJECT_ID;
						}
					}
					catch {

						return NULL_SERIAL_OBJECT_ID;
					}
				}
				else {

					return NULL_SERIAL_OBJECT_ID;
				}
			}

			set {

				DataColumn dtcSerialObjectID = this.ParentTableInfo.SerialObjectIDColumn;

				// The setter writes the value as given, with none of the null or parse handling
				// the getter uses.
				mdrwSerialObject[dtcSerialObjectID] = value;
			}
		}

		internal DataRow GetState(){

			return mdrwSerialObject;
		}
	}
}
