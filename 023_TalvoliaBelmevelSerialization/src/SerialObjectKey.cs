/*
 * Identifies a serialized object by its table name and serial ID. Hashing and equality both use
 * the ToString text, such as "[Orders] - 5", built from the trimmed table name. A key whose
 * trimmed table name is empty counts as empty, and that covers both Empty and
 * default(SerialObjectKey).
 */
using System;

namespace Talvolia.Belmevel.Serialization {

	public struct SerialObjectKey {

		private bool mblnInitialized;

		private string mstrTableName;

		private int mintSerialObjectID;

		public SerialObjectKey(string TableName, int SerialObjectID){

			// A blank name is rejected, so only Empty and a default struct can carry an empty
			// table name.
			if (TableName == null || TableName.Trim() == string.Empty){

				throw new ArgumentNullException("TableName");
			}

			this.mstrTableName = TableName;

			this.mintSerialObjectID = SerialObjectID;

			this.mblnInitialized = true;
		}

		/// <summary>
		/// The table name is empty and the ID is -1. IsEmpty is true because only the name length
		/// is tested.
		/// </summary>
		public static SerialObjectKey Empty {

			get {

				SerialObjectKey Ret = new SerialObjectKey();

				Ret.mstrTableName = string.Empty;

				Ret.mintSerialObjectID = -1;

				Ret.mblnInitialized = true;

				return Ret;
			}
		}

		public string TableName {

			get {

				if (this.mstrTableName == null){

					return string.Empty;
				}
				
				return this.mstrTableName.Trim();
			}
		}

		public int SerialObjectID {

			get {

				// For a default-constructed key this gives -1, not the field's default of 0.
				if (this.mblnInitialized){

					return this.mintSerialObjectID;
				}

				return -1;
			}
		}

		public bool IsEmpty {

			get {

				return (this.TableName.Length <= 0);
			}
		}

		public override string ToString(){

			return "[" + this.TableName + "] - " + this.SerialObjectID.ToString();
		}

		public override int GetHashCode()
		{
			return this.ToString().GetHashCode ();
		}

		public override bool Equals(object obj)
		{
			// Because TableName is trimmed, "Orders " and "Orders" with the same ID are equal and
			// hash alike.
			return (obj != null) && (obj.GetType() == this.GetType()) && (obj.ToString() == this.ToString());
		}
	}
}
