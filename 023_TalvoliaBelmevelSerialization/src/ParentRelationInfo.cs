/*
 * A small value type that points at a parent through a relation ID and a parent serial ID, with an
 * optional hash-table key and a collection flag. A default-constructed instance counts as empty
 * because IsInitialized stays false. A value of -1 in either ID also makes it empty.
 */
namespace Talvolia.Belmevel.Serialization {
	public struct ParentRelationInfo {

		private bool IsInitialized;

		public int RelationID;

		public int ParentSerialObjectID;

		public bool IsByCollection;

		public string HashTableKey;

		/// <summary>
		/// Built with -1 for both IDs, so Empty reports IsEmpty even though it is initialized.
		/// </summary>
		private static ParentRelationInfo sudtEmpty = ParentRelationInfo.Create(-1, -1);

		public static ParentRelationInfo Create(int intRelationID, int intParentSerialObjectID){

			ParentRelationInfo udtRet = new ParentRelationInfo();

			udtRet.RelationID = intRelationID;

			udtRet.ParentSerialObjectID = intParentSerialObjectID;

			udtRet.IsByCollection = false;

			udtRet.HashTableKey = null;

			// Only Create sets this, so new ParentRelationInfo() remains empty.
			udtRet.IsInitialized = true;

			return udtRet;
		}

		public bool HasHashTableKey {

			get {

				return (this.HashTableKey != null);
			}
		}

		public bool IsEmpty {

			get {

				return !this.IsInitialized || (this.RelationID == -1) || (this.ParentSerialObjectID == -1);
			}
		}

		public static ParentRelationInfo Empty {

			get {

				return ParentRelationInfo.sudtEmpty;
			}
		}
	}

}
