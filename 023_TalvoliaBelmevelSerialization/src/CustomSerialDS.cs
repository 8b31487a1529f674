/*
 * Builds a typed DataSet of three tables: BaseSerialObject, keyed by SerialObjectID;
 * SerialObjectRelation, in which each row names a member of a parent type table and says whether
 * the member is a collection; and SerialObjectParent, which links a child object to a parent
 * object through a relation row and a collection key. Each table class overrides CreateInstance,
 * and the two link tables also override NewRowFromBuilder and GetRowType, so that copies and new
 * rows keep their typed classes. The typed row classes read and write columns by name. Clone
 * re-reads the table fields by table name through InitVars.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Talvolia.Belmevel.Serialization
{
	/// <summary>
	/// Typed data set holding the standard serial object columns, the member relations of the
	/// serialized types and the parent links of every serialized object.
	/// </summary>
	[Serializable()]
	[DesignerCategoryAttribute("code")]
	public class CustomSerialDS : DataSet
	{
		/// <summary>
		/// These fields must point at the tables in this.Tables; Clone restores that through
		/// InitVars.
		/// </summary>
		private BaseSerialObjectDataTable tableBaseSerialObject;
		private SerialObjectRelationDataTable tableSerialObjectRelation;
		private SerialObjectParentDataTable tableSerialObjectParent;

		public CustomSerialDS()
		{
			// A DataSet's name is the root element name in its XML.
			this.DataSetName = "CustomSerialDS";
			this.tableBaseSerialObject = new BaseSerialObjectDataTable();
			// The names the table constructors pass to base are the keys InitVars looks up; if a
			// name changes, the matching field is left null.
			this.Tables.Add(this.tableBaseSerialObject);
			this.tableSerialObjectRelation = new SerialObjectRelationDataTable();
			this.Tables.Add(this.tableSerialObjectRelation);
			this.tableSerialObjectParent = new SerialObjectParentDataTable();
			this.Tables.Add(this.tableSerialObjectParent);
		}

		public BaseSerialObjectDataTable BaseSerialObject
		{
			get { return this.tableBaseSerialObject; }
		}

		public SerialObjectRelationDataTable SerialObjectRelation
		{
			get { return this.tableSerialObjectRelation; }
		}

		public SerialObjectParentDataTable SerialObjectParent
		{
			get { return this.tableSerialObjectParent; }
		}

		public override DataSet Clone()
		{
			// base.Clone creates the copy through the constructor, resets it and then copies this
			// schema into it, so the copy's fields can still point at discarded tables until
			// InitVars re-reads them.
			CustomSerialDS cln = (CustomSerialDS)base.Clone();
			cln.InitVars();
			return cln;
		}

		internal void InitVars()
		{
			this.tableBaseSerialObject = (BaseSerialObjectDataTable)this.Tables["BaseSerialObject"];
			this.tableSerialObjectRelation = (SerialObjectRelationDataTable)this.Tables["SerialObjectRelation"];
			this.tableSerialObjectParent = (SerialObjectParentDataTable)this.Tables["SerialObjectParent"];
		}

		/// <summary>
		/// The standard columns of every serial object table; type tables start from a copy of it.
		/// </summary>
		public class BaseSerialObjectDataTable : DataTable
		{
			private DataColumn columnSerialObjectID;

			public BaseSerialObjectDataTable() : base("BaseSerialObject")
			{
				this.columnSerialObjectID = new DataColumn("SerialObjectID", typeof(int));
				this.Columns.Add(this.columnSerialObjectID);
				// As the primary key, SerialObjectID rejects DBNull, and adding a second row with
				// the same ID throws ConstraintException.
				this.PrimaryKey = new DataColumn[] {this.columnSerialObjectID};
			}

			public DataColumn SerialObjectIDColumn
			{
				// Looked up by name, so the column is found in any table instance built from this
				// one.
				get { return this.Columns["SerialObjectID"]; }
			}

			/// <summary>
			/// DataTable.Clone and Copy create the new table here, so a copy stays a
			/// BaseSerialObjectDataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new BaseSerialObjectDataTable();
			}
		}

		public class SerialObjectRelationDataTable : DataTable
		{
			public SerialObjectRelationDataTable() : base("SerialObjectRelation")
			{
				DataColumn columnSerialObjectRelationID = new DataColumn("SerialObjectRelationID", typeof(int));
				// With the default seed 0 and step 1, the first added row gets ID 0, the next 1,
				// and so on.
				columnSerialObjectRelationID.AutoIncrement = true;
				this.Columns.Add(columnSerialObjectRelationID);
				this.Columns.Add(new DataColumn("ParentTypeTableName", typeof(string)));
				this.Columns.Add(new DataColumn("ParentMemberName", typeof(string)));
				this.Columns.Add(new DataColumn("IsCollection", typeof(bool)));
				this.PrimaryKey = new DataColumn[] {columnSerialObjectRelationID};
			}

			public int Count
			{
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every row of this table a
			/// SerialObjectRelationRow.
			/// </summary>
			public SerialObjectRelationRow this[int index]
			{
				get { return (SerialObjectRelationRow)this.Rows[index]; }
			}

			public DataColumn ParentTypeTableNameColumn
			{
				get { return this.Columns["ParentTypeTableName"]; }
			}

			public DataColumn ParentMemberNameColumn
			{
				get { return this.Columns["ParentMemberName"]; }
			}

			public SerialObjectRelationRow AddSerialObjectRelationRow(string ParentTypeTableName, string ParentMemberName, bool IsCollection)
			{
				SerialObjectRelationRow row = (SerialObjectRelationRow)this.NewRow();
				// Null in the auto-increment slot keeps the generated value, so the third row
				// added gets SerialObjectRelationID 2. A null name is stored as DBNull, and its
				// typed getter then throws.
				row.ItemArray = new object[] {null, ParentTypeTableName, ParentMemberName, IsCollection};
				this.Rows.Add(row);
				return row;
			}

			public SerialObjectRelationRow FindBySerialObjectRelationID(int SerialObjectRelationID)
			{
				// Rows.Find returns null when no row has the ID, and the cast passes null through.
				return (SerialObjectRelationRow)this.Rows.Find(SerialObjectRelationID);
			}

			protected override DataTable CreateInstance()
			{
				return new SerialObjectRelationDataTable();
			}

			/// <summary>
			/// This makes NewRow return a SerialObjectRelationRow, which the cast in
			/// AddSerialObjectRelationRow requires.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SerialObjectRelationRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SerialObjectRelationRow);
			}
		}

		public class SerialObjectParentDataTable : DataTable
		{
			public SerialObjectParentDataTable() : base("SerialObjectParent")
			{
				DataColumn columnChild = new DataColumn("ChildSerialObjectID", typeof(int));
				DataColumn columnParent = new DataColumn("ParentSerialObjectID", typeof(int));
				DataColumn columnRelation = new DataColumn("SerialObjectRelationID", typeof(int));
				DataColumn columnKey = new DataColumn("ParentCollectionKey", typeof(string));
				this.Columns.AddRange(new DataColumn[] {columnChild, columnParent, columnRelation, columnKey});
				// All four columns form the key and reject DBNull, so every link needs a
				// ParentCollectionKey. The same child, parent and relation can be linked more than
				// once only under different keys, and an exact duplicate throws
				// ConstraintException.
				this.PrimaryKey = new DataColumn[] {columnChild, columnParent, columnRelation, columnKey};
			}

			public SerialObjectParentRow AddSerialObjectParentRow(int ChildSerialObjectID, int ParentSerialObjectID, int SerialObjectRelationID, string ParentCollectionKey)
			{
				SerialObjectParentRow row = (SerialObjectParentRow)this.NewRow();
				// The values follow the column order set by AddRange: child, parent, relation,
				// key.
				row.ItemArray = new object[] {ChildSerialObjectID, ParentSerialObjectID, SerialObjectRelationID, ParentCollectionKey};
				this.Rows.Add(row);
				return row;
			}

			public SerialObjectParentRow FindByChildSerialObjectIDParentSerialObjectIDSerialObjectRelationIDParentCollectionKey(int ChildSerialObjectID, int ParentSerialObjectID, int SerialObjectRelationID, string ParentCollectionKey)
			{
				// Find takes the key values in the same order as PrimaryKey and returns null when
				// there is no match.
				return (SerialObjectParentRow)this.Rows.Find(new object[] {ChildSerialObjectID, ParentSerialObjectID, SerialObjectRelationID, ParentCollectionKey});
			}

			protected override DataTable CreateInstance()
			{
				return new SerialObjectParentDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new SerialObjectParentRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(SerialObjectParentRow);
			}
		}

		/// <summary>
		/// The getters cast the stored object, so reading a column that holds DBNull throws
		/// InvalidCastException.
		/// </summary>
		public class SerialObjectRelationRow : DataRow
		{
			internal SerialObjectRelationRow(DataRowBuilder rb) : base(rb)
			{
			}

			public int SerialObjectRelationID
			{
				get { return (int)this["SerialObjectRelationID"]; }
				set { this["SerialObjectRelationID"] = value; }
			}

			public string ParentTypeTableName
			{
				get { return (string)this["ParentTypeTableName"]; }
				set { this["ParentTypeTableName"] = value; }
			}

			public string ParentMemberName
			{
				get { return (string)this["ParentMemberName"]; }
				set { this["ParentMemberName"] = value; }
			}

			public bool IsCollection
			{
				get { return (bool)this["IsCollection"]; }
				set { this["IsCollection"] = value; }
			}
		}

		public class SerialObjectParentRow : DataRow
		{
			internal SerialObjectParentRow(DataRowBuilder rb) : base(rb)
			{
			}

			public int ChildSerialObjectID
			{
				get { return (int)this["ChildSerialObjectID"]; }
				set { this["ChildSerialObjectID"] = value; }
			}

			public int ParentSerialObjectID
			{
				get { return (int)this["ParentSerialObjectID"]; }
				set { this["ParentSerialObjectID"] = value; }
			}

			public int SerialObjectRelationID
			{
				get { return (int)this["SerialObjectRelationID"]; }
				set { this["SerialObjectRelationID"] = value; }
			}

			public string ParentCollectionKey
			{
				get { return (string)this["ParentCollectionKey"]; }
				set { this["ParentCollectionKey"] = value; }
			}
		}
	}
}
