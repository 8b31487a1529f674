/*
 * Wraps one parent-link row that ties a child object to a parent object through a relation. The
 * relation is resolved from the row's own DataSet to get the parent table name. That name and the
 * row's ParentSerialObjectID form the key that locates the parent row.
 */
using System;

namespace Talvolia.Belmevel.Serialization {
	internal class RelationInstance {

		private CustomSerialDS.SerialObjectParentRow mdrwState;

		internal RelationInstance(CustomSerialDS.SerialObjectParentRow drwState){

			if (drwState == null){

				throw new ArgumentNullException(typeof(CustomSerialDS.SerialObjectParentRow).FullName);
			}

			mdrwState = drwState;
		}

		public ObjectRelation GetRelationInfo(){

			CustomSerialDS dstRelations = (CustomSerialDS)mdrwState.Table.DataSet;

			// If no relation has this ID, the lookup gives null, and the ObjectRelation
			// constructor then throws ArgumentNullException.
			CustomSerialDS.SerialObjectRelationRow drwRel = dstRelations.SerialObjectRelation.FindBySerialObjectRelationID(mdrwState.SerialObjectRelationID);

			return new ObjectRelation(drwRel);
		}

		public SerialObjectKey GetParentRowKey(){

			ObjectRelation objRelation = this.GetRelationInfo();

			if (objRelation != null){

				int intParentID = mdrwState.ParentSerialObjectID;

				// For example, a relation whose parent table is Orders and a parent ID of 5 give
				// the key "[Orders] - 5".
				return new SerialObjectKey(objRelation.ParentTypeTableName, intParentID);
			}
			else {

				throw new Exception("Unable to locate specified " + typeof(ObjectRelation).Name + " for dependent DataRow.");
			}
		}

		public string ParentCollectionKey {

			get {

				// Used as the dictionary key when the child is added to a parent IDictionary
				// member.
				return mdrwState.ParentCollectionKey;
			}
		}
	}
}
