using System;
using System.Data;
using System.Collections;
namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>Represents container for authorized credit cards.</summary>
	public class CreditCards : Common.BaseCollection
	{
		private const string CARD_XML_FILE = "Talvolia.Belmevel.BO.Classes.Resources.CreditCards.xml";
		private const string CARD_LOOKUP_TABLE = "CARDS_LOOKUP";
		private const string CARD_DESC_COLUMN = "DESCRIPTION";
		private const string CARD_NAME_COLUMN = "NAME";
		private const string CARD_VALUE_COLUMN = "VALUE";
		
		private ArrayList _items = null;
		
		/// <summary>Initializes a new instance of a CreditCards class.</summary>
		private CreditCards()
		{
			_items = new ArrayList();
			DataSet ds= new DataSet();
			// GetManifestResourceStream returns null when the resource name does not match the
			// embedded file exactly.
			ds.ReadXml(typeof(CreditCard).Assembly.GetManifestResourceStream(CARD_XML_FILE));
			ArrayList what = new ArrayList();
			DataTable dt = ds.Tables[CARD_LOOKUP_TABLE];
			// An empty filter keeps every row, and sorting on ORDINAL sets the order in which the
			// list enumerates and indexes.
			DataRow[] rows = dt.Select("", "ORDINAL");
			foreach (DataRow row in rows)
			{
				string name = row[CARD_NAME_COLUMN].ToString();
				// VALUE must parse as an integer; otherwise the constructor throws, and because it
				// runs from the static initializer, every use of this class fails.
				int value = int.Parse(row[CARD_VALUE_COLUMN].ToString());
				CreditCard card = new CreditCard(name, value);
				card.Description = row[CARD_DESC_COLUMN].ToString();
				what.Add(card);
			}
			ds.Dispose();
			_items = what;
		}
		
		/// <summary>Get the singleton instance of the CreditCards class.</summary>
		public static CreditCards SharedInstance
		{
			get {return _sharedInstance;}
		}

		/// <summary>Determines if the collection contains a specific value.</summary>
		public override bool Contains(object value)
		{
			try
			{
				// Matches by card type number, so a different CreditCard instance with the same
				// Value counts as contained.
				return (this._items != null) && (value != null) && (value is CreditCard) && 
					Contains(((CreditCard)value).Value);
			}
			catch {return false;}
		}
		
		/// <summary>Determines if the collection contains a certain cardType.</summary>
		public bool Contains(int cardTypeID)
		{
			try
			{
				CreditCard found = GetByCardTypeID(cardTypeID);
				return (found != null);
			}
			catch {return false;}
		}
		
		/// <summary>Gets the number of items.</summary>
		public override int Count
		{
			get {return (this._items == null)?0:this._items.Count;}
		}
		
		/// <summary>Copies the elements to an array.</summary>
		public override void CopyTo(Array array, int index)
		{
			this._items.CopyTo(array, index);
		}
		
		/// <summary>Gets a value indicating whether access to the collection is synchronized.</summary>
		public bool IsSynchronized
		{
			get {return this._items.IsSynchronized;}
		}
		
		/// <summary>Gets an object that can be used to synchronize access to the collection.</summary>
		public object SyncRoot
		{
			get {return this._items.SyncRoot;}
		}
		
		/// <summary>Returns the item from the specified index in the collection - used in indexing.</summary>
		protected override object GetItemByIndex(int Index)
		{
			return (CreditCard)_items[Index];
		}
		
		/// <summary>Returns an enumerator that can iterate through the collection.</summary>
		public override IEnumerator GetEnumerator()
		{
			return this._items.GetEnumerator();
		}
		
		/// <summary>Searches for and then return cardType with the desired type, or null if it doesn't exist.</summary>
		public CreditCard GetByCardTypeID(int cardTypeID)
		{
			// Returns the first match only; a later card with a duplicate type number is never
			// found.
			foreach (CreditCard card in _items)
			{
				if (card != null && card.Value == cardTypeID)
				{
					return card;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Built once, when the type is initialized; the list is never changed afterwards.
		/// </summary>
		private static CreditCards _sharedInstance = new CreditCards();
	}
}
