/*
 * Exposes an array of CoverType rows as an option list, both by position and by cover type ID.
 * Lookup by position builds a new CoverType on each call. Lookup by ID scans the array once per ID
 * and caches the wrapper it finds.
 */
using System;
using System.Collections;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.OptionEngine;


namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class CoverTypeArray : BaseCollection, ICoverTypeOptions	
	{
		OptionsEngineDS.CoverTypeRow [] _itemStateArray;

        /// <summary>
        /// Holds the wrappers already found by the enum indexer, keyed by CoverTypeEnum.
        /// </summary>
        Hashtable _coverTypeLookup;

		public CoverTypeArray(OptionsEngineDS.CoverTypeRow [] itemStateArray)
		{
			// A null array is replaced with an empty one, so Count and both indexers work on an
			// empty list.
			if(itemStateArray == null)
				itemStateArray = new OptionsEngineDS.CoverTypeRow[0] ;

			_itemStateArray = itemStateArray;
            
            _coverTypeLookup = new Hashtable(itemStateArray.Length);
		}

		public new ICoverType this[int Index]	
		{
			get	
			{
				// Gives a fresh wrapper on each access; these are not stored in the lookup table.
				return new CoverType(_itemStateArray[Index]);
			}
		}

        IOptionsListItem IOptionsList.this[int Index]
        {
            get { return this[Index]; }
        }
		
		/// <summary>
		/// Returns null when no row has the ID; misses are not cached, so the array is scanned
		/// again on the next request for that ID.
		/// </summary>
		public ICoverType this[CoverTypeEnum coverTypeID]	
		{
			get	
            {
                ICoverType item = _coverTypeLookup[coverTypeID] as ICoverType;
                
                if(item == null) {
                    int iID = (int)coverTypeID;
                    foreach (OptionsEngineDS.CoverTypeRow row in _itemStateArray) {
                        if(row.CoverTypeID == iID) {
                            item = new CoverType(row);
                            // Reached only on a cache miss, so the key is not yet present.
                            _coverTypeLookup.Add(coverTypeID, item);
                            break;
                        }                        
                    }
                }
                return item;
            }            
		}

        string IOptionsList.ItemValueMemberName
        {
            get { return "Value";  }
        }

		string IOptionsList.ItemTextMemberName
		{
            get { return "Name"; }
		}

		public override int Count {
			get {
				if(_itemStateArray != null)	{
					return _itemStateArray.Length;
				}
				else {
					return 0;
				}
			}
		}

		/// <summary>
		/// Goes through the typed indexer, so base collection access also yields CoverType items.
		/// </summary>
		protected override object GetItemByIndex(int Index) {
			return this[Index];
		}
	}
}
