/*
 * Wraps one row of the serialized relation table. The row names a parent table and the member on
 * that parent type that holds the children. Equality and hashing use the ToString text, so two
 * relations with the same parent table name and member name are equal whatever their ID or
 * IsCollection value.
 */
using System;

namespace Talvolia.Belmevel.Serialization {
	public class ObjectRelation {

		private CustomSerialDS.SerialObjectRelationRow mdrwRelation;

		public ObjectRelation(CustomSerialDS.SerialObjectRelationRow drwRelation){

			if (drwRelation == null){

				throw new ArgumentNullException(typeof(System.Data.DataRow).Name);
			}

			mdrwRelation = drwRelation;
		}

		public int RelationID {

			get {

				return mdrwRelation.SerialObjectRelationID;
			}
		}

		public string ParentTypeTableName {

			get {

				return mdrwRelation.ParentTypeTableName;
			}
		}

		public string ParentMemberName {

			get {

				return mdrwRelation.ParentMemberName;
			}
		}

		public bool IsCollection {

			get {

				return mdrwRelation.IsCollection;
			}
		}

		public override string ToString(){

			return "Parent table name:  " + this.ParentTypeTableName + ", Member name:  " + this.ParentMemberName;
		}

		public override int GetHashCode()
		{
			return this.ToString().GetHashCode ();
		}

		public override bool Equals(object obj)
		{
			// Equal hash codes are treated as equality, so the relation ID and IsCollection take
			// no part in the comparison.
			return (obj != null) && (obj.GetType() == this.GetType()) && (obj.GetHashCode() == this.GetHashCode());
		}
	}
}
