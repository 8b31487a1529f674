/*
 * Option list items backed by a DataRow take their identity from the runtime type name and the
 * integer Value, replacing the primary key identity that DataRowBO would use. StateDataRow is
 * sealed to forward to OptionDataRow, and its setter swaps a detached row, such as the one
 * Deserialize builds, for the shared row from OptionsDataFile.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public abstract class BaseOptionsListItem : DataRowBO, IOptionsListItem
	{

		private const string DEFAULT_VALUE_MEMBER_NAME = "Value";
		private const string DEFAULT_TEXT_MEMBER_NAME = "Name";

		/// <summary>
		/// Operators are chosen by the declared types, so two items held as DataRowBO use the base
		/// operator and its primary key comparison, not this Value test.
		/// </summary>
		public static bool operator ==(BaseOptionsListItem objListItem1, BaseOptionsListItem objListItem2)
		{
			
			if(ReferenceEquals(objListItem1, objListItem2))
			{
				return true;
			}
			else if(ReferenceEquals(objListItem1, null) || ReferenceEquals(objListItem2, null))
			{
				return false;
			}
			else
			{
				return objListItem1.GetType() == objListItem2.GetType()
					&& objListItem1.Value == objListItem2.Value;
			}
			
		}
		
		public static bool operator !=(BaseOptionsListItem objListItem1, BaseOptionsListItem objListItem2)
		{
			return !(objListItem2 == objListItem1);
		}

		/// <summary>
		/// Being internal, this constructor allows subclasses only inside this assembly.
		/// </summary>
		internal BaseOptionsListItem()
		{
			// nothing yet
		}

		public abstract int Value {get;}
		public abstract string Name {get;}
		public abstract string Description {get;}

		public virtual string GraphicName {
			get { return string.Empty; }
		}

		public override string ToString()
		{
			return this.Name;
		}

		protected internal abstract DataRow OptionDataRow {get; set;}

		protected internal sealed override DataRow StateDataRow
		{
			get
			{
				return this.OptionDataRow;
			}
			// A null row is refused, and a detached row is exchanged for its shared counterpart,
			// so every item refers to a row in the shared option data.
			set
			{

				if(value == null)
				{
					throw new ArgumentNullException("value");
				}
				else if(value.RowState == DataRowState.Detached)
				{
					value = OptionsDataFile.GetSharedOptionDataRow(value);
				}

				this.OptionDataRow = value;
		
			}
		}

		/// <summary>
		/// The short type name is used here, e.g. a BindingType with Value 3 hashes
		/// "BindingType|3".
		/// </summary>
		public override int GetHashCode()
		{
			string strKey = this.GetType().Name + "|" + this.Value.ToString();
			return strKey.GetHashCode();
		}

		public override bool Equals(object obj)
		{

			return obj != null 
				&& obj is BaseOptionsListItem
				&& obj.GetHashCode() == this.GetHashCode();
				
		}

	}
}
