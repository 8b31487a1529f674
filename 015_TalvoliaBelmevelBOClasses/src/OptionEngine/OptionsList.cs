/*
 * This collection is read over a DataView. Count comes from the view, and each indexer call asks
 * the subclass's CreateNewListItem for a new item from that view row. ItemValueMemberName and
 * ItemTextMemberName default to "Value" and "Name". Load replaces the view, and with the protected
 * constructor there is no view until Load runs, so Count and the indexer fail before that.
 */
using System;
using System.Data;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{

	public abstract class OptionsList : BaseCollection, IOptionsList 
	{

		private const string DEFAULT_VALUE_MEMBER_NAME = "Value";
		private const string DEFAULT_TEXT_MEMBER_NAME = "Name";
		private const string DEFAULT_DESC_COLUMN_NAME = "Description";
		private const string DEFAULT_GRAPHIC_COLUMN_NAME = "GraphicName";

		protected abstract IOptionsListItem CreateNewListItem(DataRowView drvSource);

		internal OptionsList(DataView sourceDataView)
			: base()
		{
			Load(sourceDataView);
		}

		protected OptionsList()
			: base()
		{
			//nothing yet
		}

		/// <summary>
		/// A null view is refused, so after any successful Load the collection always has a view.
		/// </summary>
		protected void Load(DataView SourceDataView)
		{
			if (SourceDataView == null)
			{
				throw new ArgumentNullException(typeof(DataView).FullName);
			}

			_itemsDataView = SourceDataView;
		}

		public DataView GetDataView()
		{
			return _itemsDataView;
		}

		public virtual string ItemValueMemberName
		{
			get
			{
				return DEFAULT_VALUE_MEMBER_NAME;
			}
		}

		public virtual string ItemTextMemberName
		{
			get
			{
				return DEFAULT_TEXT_MEMBER_NAME;
			}
		}

		public override int Count
		{
			get
			{
				return _itemsDataView.Count;
			}
		}

		/// <summary>
		/// A new item is created on every access, and an index outside the view is rejected by the
		/// DataView itself.
		/// </summary>
		public virtual IOptionsListItem this[int Index]
		{
			get
			{
				DataRowView drvSource = _itemsDataView[Index];
				return CreateNewListItem(drvSource);
			}
		}

		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		private DataView _itemsDataView;

	}

}
