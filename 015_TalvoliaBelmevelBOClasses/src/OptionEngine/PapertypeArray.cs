/*
 * Exposes an array of paper-type rows as an option list, wrapping each row in a PaperType only
 * when it is read. Both the typed indexer and the interface and base lookups go through that
 * single conversion.
 */
using System;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Exceptions;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	[Serializable()]
	public class PaperTypeArray
		: BaseCollection
		, IPaperTypes
	{
		private OptionsEngineDS.PaperTypeRow[]	_paperTypeRows	= null;

		internal PaperTypeArray(OptionsEngineDS.PaperTypeRow[] paperTypeRows)
		{
			_paperTypeRows = paperTypeRows;
		}
        
		public override int Count
		{
			get
			{
				// A null array counts as an empty list.
				if (_paperTypeRows != null)
				{
					return _paperTypeRows.Length;
				}

					return 0;
			}
		}

		public new IPaperType this[int Index]
		{
			get
			{
				// Each read builds a fresh wrapper, so two reads of one index give different
				// objects over the same row. An index outside the array throws
				// IndexOutOfRangeException.
				return new PaperType(_paperTypeRows[Index]) as IPaperType;
			}
		}

		#region IOptionsList
		IOptionsListItem IOptionsList.this[int Index]
		{
			get { return this[Index]; }
		}

		/// <summary>
		/// These strings name the PaperType properties that supply each item's value ("Value") and
		/// display text ("Name").
		/// </summary>
		string IOptionsList.ItemValueMemberName
		{
			get	{ return "Value"; }
		}

		string IOptionsList.ItemTextMemberName
		{
			get	{ return "Name"; }
		}

		/// <summary>
		/// Base-class lookups by index return the same wrappers as the typed indexer.
		/// </summary>
		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		#endregion
	}
}
