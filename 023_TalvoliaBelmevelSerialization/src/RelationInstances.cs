/*
 * A read-only indexed collection over a child's parent-link rows. A null array becomes an empty
 * one, and each indexer call wraps the row in a new RelationInstance.
 */
using System;

namespace Talvolia.Belmevel.Serialization {

	internal class RelationInstances
		: Talvolia.Belmevel.Common.BaseCollection
	{
	
		private CustomSerialDS.SerialObjectParentRow[] madrwParentRels = null;

		public RelationInstances(CustomSerialDS.SerialObjectParentRow[] adrwParentRels){

			if (adrwParentRels == null){

				// A null array is replaced with an empty one, so Count and enumeration work for
				// objects without parents.
				madrwParentRels = new CustomSerialDS.SerialObjectParentRow[0];
			}
			else {

				madrwParentRels = adrwParentRels;
			}
		}

		public override int Count {

			get {

				if (madrwParentRels != null){

					return madrwParentRels.Length;
				}

				return 0;
			}
		}

		public RelationInstance this[int Index]{

			get {

				return new RelationInstance( madrwParentRels[Index] );
			}
		}

		protected override object GetItemByIndex(int Index) {
			
			return this[Index];
		}
	}
}
