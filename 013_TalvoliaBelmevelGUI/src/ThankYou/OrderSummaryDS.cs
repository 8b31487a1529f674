/*
 * Typed DataSet built by hand. The constructor adds the Order, Document and Content tables and a
 * nested Document_Content relation keyed on DocumentID, and each table's overrides make NewRow
 * return its typed row class. Callers fill and add an OrderRow, add Document rows, then add
 * Content rows linked to a document through ContentRow.DocumentRow; the Order table has no
 * relation to the other two. Row properties read columns by name and cast, so a column still
 * holding DBNull throws on read.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Talvolia.Belmevel.GUI.ThankYou
{
	/// <summary>
	/// Typed data set of the placed order's summary: the Order row, its Document row and the
	/// Document's Content row. Its XML is what ThankYouPage.xsl turns into the thank-you page.
	/// </summary>
	[Serializable()]
	[DesignerCategoryAttribute("code")]
	public class OrderSummaryDS : DataSet
	{
		/// <summary>
		/// Typed references to the three tables, so the properties below need no lookup by name;
		/// they are set once in the constructor.
		/// </summary>
		private OrderDataTable tableOrder;
		private DocumentDataTable tableDocument;
		private ContentDataTable tableContent;

		public OrderSummaryDS()
		{
			this.DataSetName = "OrderSummaryDS";
			this.tableOrder = new OrderDataTable();
			this.Tables.Add(this.tableOrder);
			this.tableDocument = new DocumentDataTable();
			this.Tables.Add(this.tableDocument);
			this.tableContent = new ContentDataTable();
			this.Tables.Add(this.tableContent);
			// Both tables must already be in the set before the relation is added. This Add
			// overload also creates a unique constraint on Document.DocumentID and a foreign key
			// on Content.DocumentID, so a Content row whose DocumentID matches no Document row is
			// refused. Nested = true writes each Content element inside its Document element in
			// the XML.
			this.Relations.Add("Document_Content", this.tableDocument.Columns["DocumentID"], this.tableContent.Columns["DocumentID"]).Nested = true;
		}

		public OrderDataTable Order
		{
			get { return this.tableOrder; }
		}

		public DocumentDataTable Document
		{
			get { return this.tableDocument; }
		}

		public ContentDataTable Content
		{
			get { return this.tableContent; }
		}

		/// <summary>
		/// All order values are kept as text ready for display, prices included; only
		/// ShippingTypeID and Quantity are integers.
		/// </summary>
		public class OrderDataTable : DataTable
		{
			public OrderDataTable() : base("Order")
			{
				this.Columns.Add("OrderNumber", typeof(string));
				this.Columns.Add("CCType", typeof(string));
				this.Columns.Add("CCName", typeof(string));
				this.Columns.Add("CCNumber", typeof(string));
				this.Columns.Add("CCExp", typeof(string));
				this.Columns.Add("BillingAddrAttn", typeof(string));
				this.Columns.Add("BillingAddrLine1", typeof(string));
				this.Columns.Add("BillingAddrLine2", typeof(string));
				this.Columns.Add("BillingAddrCity", typeof(string));
				this.Columns.Add("BillingAddrState", typeof(string));
				this.Columns.Add("BillingAddrZip", typeof(string));
				this.Columns.Add("DeliveryTypeDesc", typeof(string));
				this.Columns.Add("PickupByName", typeof(string));
				this.Columns.Add("PickupByPhone", typeof(string));
				this.Columns.Add("PickupByEmail", typeof(string));
				this.Columns.Add("PickupByDate", typeof(string));
				this.Columns.Add("ShipmentPriorityName", typeof(string));
				this.Columns.Add("ShipmentPriorityDesc", typeof(string));
				this.Columns.Add("PickupLocName", typeof(string));
				this.Columns.Add("PickupLocAddr1", typeof(string));
				this.Columns.Add("PickupLocAddr2", typeof(string));
				this.Columns.Add("PickupLocCity", typeof(string));
				this.Columns.Add("PickupLocState", typeof(string));
				this.Columns.Add("PickupLocZip", typeof(string));
				this.Columns.Add("PickupLocPhone", typeof(string));
				this.Columns.Add("PickupLocEmail", typeof(string));
				this.Columns.Add("PriceOrder", typeof(string));
				this.Columns.Add("PriceDiscount", typeof(string));
				this.Columns.Add("PriceSubtotal", typeof(string));
				this.Columns.Add("PriceShipping", typeof(string));
				this.Columns.Add("PriceTax", typeof(string));
				this.Columns.Add("PriceTotal", typeof(string));
				this.Columns.Add("ShippingTypeID", typeof(int));
				this.Columns.Add("Quantity", typeof(int));
			}

			/// <summary>
			/// The cast holds because NewRowFromBuilder returns an OrderRow. The row is detached
			/// until AddOrderRow is called, and each of its columns starts as DBNull.
			/// </summary>
			public OrderRow NewOrderRow()
			{
				return (OrderRow)this.NewRow();
			}

			public void AddOrderRow(OrderRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Clone and Copy call this, so their result is again an OrderDataTable whose rows are
			/// OrderRow.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new OrderDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OrderRow(builder);
			}

			/// <summary>
			/// This lets DataTable create typed arrays of rows, such as the result of Select.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(OrderRow);
			}
		}

		/// <summary>
		/// Each getter casts the column value, so reading a column that was never set, or was set
		/// to DBNull, throws InvalidCastException; the Set...Null methods below are the way to
		/// leave a column empty.
		/// </summary>
		public class OrderRow : DataRow
		{
			internal OrderRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string OrderNumber
			{
				get { return (string)this["OrderNumber"]; }
				set { this["OrderNumber"] = value; }
			}

			public string CCType
			{
				get { return (string)this["CCType"]; }
				set { this["CCType"] = value; }
			}

			public string CCName
			{
				get { return (string)this["CCName"]; }
				set { this["CCName"] = value; }
			}

			public string CCNumber
			{
				get { return (string)this["CCNumber"]; }
				set { this["CCNumber"] = value; }
			}

			public string CCExp
			{
				get { return (string)this["CCExp"]; }
				set { this["CCExp"] = value; }
			}

			public string BillingAddrAttn
			{
				get { return (string)this["BillingAddrAttn"]; }
				set { this["BillingAddrAttn"] = value; }
			}

			public string BillingAddrLine1
			{
				get { return (string)this["BillingAddrLine1"]; }
				set { this["BillingAddrLine1"] = value; }
			}

			public string BillingAddrLine2
			{
				get { return (string)this["BillingAddrLine2"]; }
				set { this["BillingAddrLine2"] = value; }
			}

			public string BillingAddrCity
			{
				get { return (string)this["BillingAddrCity"]; }
				set { this["BillingAddrCity"] = value; }
			}

			public string BillingAddrState
			{
				get { return (string)this["BillingAddrState"]; }
				set { this["BillingAddrState"] = value; }
			}

			public string BillingAddrZip
			{
				get { return (string)this["BillingAddrZip"]; }
				set { this["BillingAddrZip"] = value; }
			}

			public string DeliveryTypeDesc
			{
				get { return (string)this["DeliveryTypeDesc"]; }
				set { this["DeliveryTypeDesc"] = value; }
			}

			public string PickupByName
			{
				get { return (string)this["PickupByName"]; }
				set { this["PickupByName"] = value; }
			}

			public string PickupByPhone
			{
				get { return (string)this["PickupByPhone"]; }
				set { this["PickupByPhone"] = value; }
			}

			public string PickupByEmail
			{
				get { return (string)this["PickupByEmail"]; }
				set { this["PickupByEmail"] = value; }
			}

			public string PickupByDate
			{
				get { return (string)this["PickupByDate"]; }
				set { this["PickupByDate"] = value; }
			}

			public string ShipmentPriorityName
			{
				get { return (string)this["ShipmentPriorityName"]; }
				set { this["ShipmentPriorityName"] = value; }
			}

			public string ShipmentPriorityDesc
			{
				get { return (string)this["ShipmentPriorityDesc"]; }
				set { this["ShipmentPriorityDesc"] = value; }
			}

			public string PickupLocName
			{
				get { return (string)this["PickupLocName"]; }
				set { this["PickupLocName"] = value; }
			}

			public string PickupLocAddr1
			{
				get { return (string)this["PickupLocAddr1"]; }
				set { this["PickupLocAddr1"] = value; }
			}

			public string PickupLocAddr2
			{
				get { return (string)this["PickupLocAddr2"]; }
				set { this["PickupLocAddr2"] = value; }
			}

			public string PickupLocCity
			{
				get { return (string)this["PickupLocCity"]; }
				set { this["PickupLocCity"] = value; }
			}

			public string PickupLocState
			{
				get { return (string)this["PickupLocState"]; }
				set { this["PickupLocState"] = value; }
			}

			public string PickupLocZip
			{
				get { return (string)this["PickupLocZip"]; }
				set { this["PickupLocZip"] = value; }
			}

			public string PickupLocPhone
			{
				get { return (string)this["PickupLocPhone"]; }
				set { this["PickupLocPhone"] = value; }
			}

			public string PickupLocEmail
			{
				get { return (string)this["PickupLocEmail"]; }
				set { this["PickupLocEmail"] = value; }
			}

			public string PriceOrder
			{
				get { return (string)this["PriceOrder"]; }
				set { this["PriceOrder"] = value; }
			}

			public string PriceDiscount
			{
				get { return (string)this["PriceDiscount"]; }
				set { this["PriceDiscount"] = value; }
			}

			public string PriceSubtotal
			{
				get { return (string)this["PriceSubtotal"]; }
				set { this["PriceSubtotal"] = value; }
			}

			public string PriceShipping
			{
				get { return (string)this["PriceShipping"]; }
				set { this["PriceShipping"] = value; }
			}

			public string PriceTax
			{
				get { return (string)this["PriceTax"]; }
				set { this["PriceTax"] = value; }
			}

			public string PriceTotal
			{
				get { return (string)this["PriceTotal"]; }
				set { this["PriceTotal"] = value; }
			}

			/// <summary>
			/// For the int columns an unset value is DBNull, not 0, so the cast fails just as it
			/// does for the strings.
			/// </summary>
			public int ShippingTypeID
			{
				get { return (int)this["ShippingTypeID"]; }
				set { this["ShippingTypeID"] = value; }
			}

			public int Quantity
			{
				get { return (int)this["Quantity"]; }
				set { this["Quantity"] = value; }
			}

			/// <summary>
			/// Only these three columns have a way to be set to DBNull; a DBNull column is left out
			/// of the row's element when the set is written as XML.
			/// </summary>
			public void SetShipmentPriorityNameNull()
			{
				this["ShipmentPriorityName"] = Convert.DBNull;
			}

			public void SetShipmentPriorityDescNull()
			{
				this["ShipmentPriorityDesc"] = Convert.DBNull;
			}

			public void SetPickupLocAddr2Null()
			{
				this["PickupLocAddr2"] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Each Document row carries its binding and cover choices; its Content rows point back at
		/// it through DocumentID.
		/// </summary>
		public class DocumentDataTable : DataTable
		{
			public DocumentDataTable() : base("Document")
			{
				DataColumn id = this.Columns.Add("DocumentID", typeof(int));
				// With the default seed 0 and step 1, the first row made gets DocumentID 0 and the
				// next gets 1; the value is assigned when the row is created by NewDocumentRow.
				id.AutoIncrement = true;
				// Hidden mapping keeps the key out of the written XML; the nesting of Content
				// inside Document carries the link instead.
				id.ColumnMapping = MappingType.Hidden;
				this.Columns.Add("Description", typeof(string));
				this.Columns.Add("BindingType", typeof(string));
				this.Columns.Add("FrontCoverType", typeof(string));
				this.Columns.Add("FrontCoverColor", typeof(string));
				this.Columns.Add("BackCoverType", typeof(string));
				this.Columns.Add("BackCoverColor", typeof(string));
			}

			/// <summary>
			/// As with NewOrderRow, the row is detached until AddDocumentRow. Add it before any
			/// Content row that refers to it, or the foreign key refuses that row.
			/// </summary>
			public DocumentRow NewDocumentRow()
			{
				return (DocumentRow)this.NewRow();
			}

			public void AddDocumentRow(DocumentRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// This keeps Clone and Copy typed, as in OrderDataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new DocumentDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new DocumentRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(DocumentRow);
			}
		}

		public class DocumentRow : DataRow
		{
			internal DocumentRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string Description
			{
				get { return (string)this["Description"]; }
				set { this["Description"] = value; }
			}

			public string BindingType
			{
				get { return (string)this["BindingType"]; }
				set { this["BindingType"] = value; }
			}

			public string FrontCoverType
			{
				get { return (string)this["FrontCoverType"]; }
				set { this["FrontCoverType"] = value; }
			}

			public string FrontCoverColor
			{
				get { return (string)this["FrontCoverColor"]; }
				set { this["FrontCoverColor"] = value; }
			}

			public string BackCoverType
			{
				get { return (string)this["BackCoverType"]; }
				set { this["BackCoverType"] = value; }
			}

			public string BackCoverColor
			{
				get { return (string)this["BackCoverColor"]; }
				set { this["BackCoverColor"] = value; }
			}
		}

		public class ContentDataTable : DataTable
		{
			public ContentDataTable() : base("Content")
			{
				// This column is not auto-numbered. The value comes from the parent Document,
				// normally by setting ContentRow.DocumentRow, and it is hidden from the XML like
				// the parent's key.
				this.Columns.Add("DocumentID", typeof(int)).ColumnMapping = MappingType.Hidden;
				this.Columns.Add("PrintColor", typeof(string));
				this.Columns.Add("PrintSides", typeof(string));
				this.Columns.Add("PaperType", typeof(string));
			}

			public ContentRow NewContentRow()
			{
				return (ContentRow)this.NewRow();
			}

			/// <summary>
			/// Adding fails under the foreign key if DocumentID names no existing Document row; the
			/// constraint allows a DBNull DocumentID.
			/// </summary>
			public void AddContentRow(ContentRow row)
			{
				this.Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ContentDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ContentRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ContentRow);
			}
		}

		/// <summary>
		/// Besides its three print columns, a Content row reaches its document only through the
		/// Document_Content relation.
		/// </summary>
		public class ContentRow : DataRow
		{
			internal ContentRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string PrintColor
			{
				get { return (string)this["PrintColor"]; }
				set { this["PrintColor"] = value; }
			}

			public string PrintSides
			{
				get { return (string)this["PrintSides"]; }
				set { this["PrintSides"] = value; }
			}

			public string PaperType
			{
				get { return (string)this["PaperType"]; }
				set { this["PaperType"] = value; }
			}

			/// <summary>
			/// The getter returns the parent Document row found through Document_Content, or null
			/// when DocumentID matches none. The setter copies the parent's DocumentID into this
			/// row, so for a parent created with DocumentID 2 this row's hidden DocumentID becomes
			/// 2.
			/// </summary>
			public DocumentRow DocumentRow
			{
				get { return (DocumentRow)this.GetParentRow("Document_Content"); }
				set { this.SetParentRow(value, this.Table.ParentRelations["Document_Content"]); }
			}
		}
	}
}
