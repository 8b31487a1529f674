/*
 * Gives access to the serialized relation table. It can find a relation by ID or by parent table
 * and member name, add a relation row, and index or count the rows. Each lookup or index call
 * wraps the row in a new ObjectRelation, so the same row yields distinct wrapper instances that
 * are equal under ObjectRelation.Equals.
 */
using System;
using System.Data;
using System.Reflection;

namespace Talvolia.Belmevel.Serialization {

	public class ObjectRelations {

		private CustomSerialDS.SerialObjectRelationDataTable mtblState;

		internal ObjectRelations(CustomSerialDS.SerialObjectRelationDataTable tblState){

			if (tblState == null){

				throw new ArgumentNullException(typeof(System.Data.DataTable).Name);
			}

			mtblState = tblState;
		}

		/// <summary>
		/// Matches by parent table name and member name, as GetItem does.
		/// </summary>
		public bool Contains(string ParentTableName, MemberInfo ParentProperty){

			return (this.GetItem(ParentTableName, ParentProperty) != null);
		}

		public ObjectRelation GetByRelationID(int intRelationID){

			// An unknown ID gives null rather than an exception.
			CustomSerialDS.SerialObjectRelationRow drwRelation = mtblState.FindBySerialObjectRelationID(intRelationID);

			if (drwRelation != null){

				return new ObjectRelation(drwRelation);
			}

			return null;
		}

		public ObjectRelation GetItem(string ParentTableName, MemberInfo ParentProperty){

			// A null or blank table name, or a null member, gives null.
			if (ParentTableName == null || ParentTableName.Trim() == string.Empty || ParentProperty == null){

				return null;
			}

			// Single quotes are doubled for the DataTable.Select filter syntax, so a name such as
			// O'Brien is written as 'O''Brien'. The table name is trimmed and the member name is
			// not. When several rows match, the first one is used.
			DataRow[] aryMatches = mtblState.Select( mtblState.ParentTypeTableNameColumn.ColumnName + " = '" + ParentTableName.Trim().Replace("'", "''") + "' AND " + mtblState.ParentMemberNameColumn.ColumnName + " = '" + ParentProperty.Name.Replace("'", "''") + "'" );

			if ( (aryMatches != null) && (aryMatches.Length > 0) ){

				return new ObjectRelation((CustomSerialDS.SerialObjectRelationRow)aryMatches[0]);
			}

			return null;
		}

		public ObjectRelation AddRelation(DataTable ParentTypeTable, MemberInfo ParentMember){

			if (ParentTypeTable == null){

				throw new ArgumentNullException("ParentTypeTable");
			}

			if (ParentMember == null){

				throw new ArgumentNullException("ParentMember");
			}

			Type typParentMemberType = Talvolia.Belmevel.Common.ReflectionExt.GetMemberReturnType(ParentMember);

			// IsCollection is decided once, when the relation is added, from the member's declared
			// return type.
			bool blnIsCollection = XmlSerializer.IsComponentCollection(typParentMemberType);

			CustomSerialDS.SerialObjectRelationRow drwRelation = mtblState.AddSerialObjectRelationRow(ParentTypeTable.TableName, ParentMember.Name, blnIsCollection);

			return new ObjectRelation(drwRelation);
		}

		/// <summary>
		/// A linear scan using ObjectRelation.Equals, so a relation with a different ID but the
		/// same table and member names counts as present.
		/// </summary>
		public bool Contains(ObjectRelation objRelation){

			if (this.Count <= 0){

				return false;
			}

			for (int c1 = 0; c1 < this.Count; c1++){

				if ( this[c1].Equals(objRelation) ){

					return true;
				}
			}

			return false;
		}

		public ObjectRelation this[int Index] {

			get{

				return new ObjectRelation(mtblState[Index]);
			}
		}

		public int Count {

			get {

				return mtblState.Count;
			}
		}
	}
}
