/*
 * Holds the placed order's summary in an ADO.NET data set with two typed tables, Order and
 * PrintJob, each built column by column in its constructor. Filling code gets a detached row from
 * NewOrderRow or NewPrintJobRow, sets its typed properties, and adds it with AddOrderRow or
 * AddPrintJobRow. Every property reads and writes its column by a name string, so the strings in
 * the constructors and in the properties must agree. The tables are added with no relation or
 * constraint between them, so nothing ties a print job to the order row.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Talvolia.Belmevel.GUI.UserInterface.ThankYou
{
	/// <summary>
	/// Typed data set of the placed order's summary: one Order row and a PrintJob row per
	/// job. Its XML is what ThankYouPage_v2.xsl turns into the thank-you page.
	/// </summary>
	[Serializable()]
	[DesignerCategoryAttribute("code")]
	public class OrderSummaryDS : DataSet
	{
		/// <summary>
		/// Each table is created once in the constructor and never replaced, so Order and PrintJob
		/// always return the tables that sit in Tables.
		/// </summary>
		private OrderDataTable tableOrder;
		private PrintJobDataTable tablePrintJob;

		/// <summary>
		/// Adding both tables to Tables makes them part of what the set writes as XML. Order is
		/// added first, so it is Tables[0] and its rows are written before the print jobs.
		/// </summary>
		public OrderSummaryDS()
		{
			// DataSetName becomes the root element name when the set is written as XML.
			this.DataSetName = "OrderSummaryDS";
			this.tableOrder = new OrderDataTable();
			this.Tables.Add(this.tableOrder);
			this.tablePrintJob = new PrintJobDataTable();
			this.Tables.Add(this.tablePrintJob);
		}

		public OrderDataTable Order
		{
			get { return this.tableOrder; }
		}

		public PrintJobDataTable PrintJob
		{
			get { return this.tablePrintJob; }
		}

		/// <summary>
		/// A DataTable named Order whose rows are OrderRow objects. The three overrides make
		/// NewRow, Clone and Copy return the typed classes rather than plain DataRow and DataTable.
		/// </summary>
		public class OrderDataTable : DataTable
		{
			/// <summary>
			/// The name passed to the base becomes the element name of each row when the set is
			/// written as XML.
			/// </summary>
			public OrderDataTable() : base("Order")
			{
				// No column sets a default and AllowDBNull stays true, so a new row holds DBNull
				// in every column until that column is set.
				this.Columns.Add("OrderNumber", typeof(string));
				// PrintJobCount is stored as an int, unlike the text prices. Nothing here keeps it
				// equal to the number of rows in the PrintJob table.
				this.Columns.Add("PrintJobCount", typeof(int));
				this.Columns.Add("PickUp", typeof(string));
				this.Columns.Add("Delivery", typeof(string));
				this.Columns.Add("PickUpDate", typeof(string));
				this.Columns.Add("PickUpTime", typeof(string));
				this.Columns.Add("PickUpLocation", typeof(string));
				this.Columns.Add("PickUpAddress", typeof(string));
				this.Columns.Add("PickUpCityStateZip", typeof(string));
				this.Columns.Add("PickUpPhone", typeof(string));
				this.Columns.Add("PickUpEmail", typeof(string));
				this.Columns.Add("PickupByName", typeof(string));
				this.Columns.Add("PickupByPhone", typeof(string));
				this.Columns.Add("PickupByEmail", typeof(string));
				this.Columns.Add("DeliveryService", typeof(string));
				this.Columns.Add("DeliveryServiceDescription", typeof(string));
				this.Columns.Add("DeliveryAccountNo", typeof(string));
				this.Columns.Add("DeliveryName", typeof(string));
				this.Columns.Add("DeliveryPhone", typeof(string));
				this.Columns.Add("DeliveryEmail", typeof(string));
				this.Columns.Add("DeliveryRecipientName", typeof(string));
				this.Columns.Add("DeliveryRecipientCompany", typeof(string));
				this.Columns.Add("DeliveryRecipientAddress", typeof(string));
				this.Columns.Add("DeliveryRecipientCityStateZip", typeof(string));
				this.Columns.Add("DeliveryRecipientPhone", typeof(string));
				this.Columns.Add("DeliveryRecipientIsBusiness", typeof(string));
				// All the price columns hold text, so amounts appear exactly as the filling code
				// formats them: setting "12.5" puts 12.5 in the XML, not 12.50.
				this.Columns.Add("PriceOrder", typeof(string));
				this.Columns.Add("PriceDiscount", typeof(string));
				this.Columns.Add("PriceSubtotal", typeof(string));
				this.Columns.Add("PriceShipping", typeof(string));
				this.Columns.Add("PriceTax", typeof(string));
				this.Columns.Add("PriceTotal", typeof(string));
				this.Columns.Add("BillingMethod", typeof(string));
				this.Columns.Add("BillingCardNo", typeof(string));
				this.Columns.Add("BillingName", typeof(string));
				// ShowBillingInfo is the only bool column. It is written to XML as true or false.
				this.Columns.Add("ShowBillingInfo", typeof(bool));
				this.Columns.Add("BillingExpiration", typeof(string));
				this.Columns.Add("BillingCompany", typeof(string));
				this.Columns.Add("BillingAddress", typeof(string));
				this.Columns.Add("BillingCityStateZip", typeof(string));
			}

			/// <summary>
			/// NewRow builds the row through NewRowFromBuilder below, which is why this cast to
			/// OrderRow succeeds. The row stays detached until AddOrderRow is called.
			/// </summary>
			public OrderRow NewOrderRow()
			{
				return (OrderRow)this.NewRow();
			}

			public void AddOrderRow(OrderRow row)
			{
				// Rows.Add throws if the row already belongs to a table. Nothing limits the Order
				// table to one row.
				this.Rows.Add(row);
			}

			/// <summary>
			/// Clone and Copy create their new table through this override, including when the
			/// whole data set is cloned, so the copy is again an OrderDataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new OrderDataTable();
			}

			/// <summary>
			/// Rows made by NewRow, by ReadXml or by Merge all come through here, so each row of
			/// this table is an OrderRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OrderRow(builder);
			}

			/// <summary>
			/// Reports the typed row class to DataTable, matching what NewRowFromBuilder creates.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(OrderRow);
			}
		}

		public class OrderRow : DataRow
		{
			/// <summary>
			/// The constructor is internal, so code outside this assembly gets rows only from
			/// NewOrderRow.
			/// </summary>
			internal OrderRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// Each getter casts the stored value straight to its type. Reading a column that was
			/// never set therefore throws InvalidCastException on the DBNull.
			/// </summary>
			public string OrderNumber
			{
				get { return (string)this["OrderNumber"]; }
				set { this["OrderNumber"] = value; }
			}

			public int PrintJobCount
			{
				get { return (int)this["PrintJobCount"]; }
				set { this["PrintJobCount"] = value; }
			}

			public string PickUp
			{
				get { return (string)this["PickUp"]; }
				set { this["PickUp"] = value; }
			}

			public string Delivery
			{
				get { return (string)this["Delivery"]; }
				set { this["Delivery"] = value; }
			}

			public string PickUpDate
			{
				get { return (string)this["PickUpDate"]; }
				set { this["PickUpDate"] = value; }
			}

			public string PickUpTime
			{
				get { return (string)this["PickUpTime"]; }
				set { this["PickUpTime"] = value; }
			}

			public string PickUpLocation
			{
				get { return (string)this["PickUpLocation"]; }
				set { this["PickUpLocation"] = value; }
			}

			public string PickUpAddress
			{
				get { return (string)this["PickUpAddress"]; }
				set { this["PickUpAddress"] = value; }
			}

			public string PickUpCityStateZip
			{
				get { return (string)this["PickUpCityStateZip"]; }
				set { this["PickUpCityStateZip"] = value; }
			}

			public string PickUpPhone
			{
				get { return (string)this["PickUpPhone"]; }
				set { this["PickUpPhone"] = value; }
			}

			public string PickUpEmail
			{
				get { return (string)this["PickUpEmail"]; }
				set { this["PickUpEmail"] = value; }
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

			public string DeliveryService
			{
				get { return (string)this["DeliveryService"]; }
				set { this["DeliveryService"] = value; }
			}

			public string DeliveryServiceDescription
			{
				get { return (string)this["DeliveryServiceDescription"]; }
				set { this["DeliveryServiceDescription"] = value; }
			}

			public string DeliveryAccountNo
			{
				get { return (string)this["DeliveryAccountNo"]; }
				set { this["DeliveryAccountNo"] = value; }
			}

			public string DeliveryName
			{
				get { return (string)this["DeliveryName"]; }
				set { this["DeliveryName"] = value; }
			}

			public string DeliveryPhone
			{
				get { return (string)this["DeliveryPhone"]; }
				set { this["DeliveryPhone"] = value; }
			}

			public string DeliveryEmail
			{
				get { return (string)this["DeliveryEmail"]; }
				set { this["DeliveryEmail"] = value; }
			}

			public string DeliveryRecipientName
			{
				get { return (string)this["DeliveryRecipientName"]; }
				set { this["DeliveryRecipientName"] = value; }
			}

			public string DeliveryRecipientCompany
			{
				get { return (string)this["DeliveryRecipientCompany"]; }
				set { this["DeliveryRecipientCompany"] = value; }
			}

			public string DeliveryRecipientAddress
			{
				get { return (string)this["DeliveryRecipientAddress"]; }
				set { this["DeliveryRecipientAddress"] = value; }
			}

			public string DeliveryRecipientCityStateZip
			{
				get { return (string)this["DeliveryRecipientCityStateZip"]; }
				set { this["DeliveryRecipientCityStateZip"] = value; }
			}

			public string DeliveryRecipientPhone
			{
				get { return (string)this["DeliveryRecipientPhone"]; }
				set { this["DeliveryRecipientPhone"] = value; }
			}

			public string DeliveryRecipientIsBusiness
			{
				get { return (string)this["DeliveryRecipientIsBusiness"]; }
				set { this["DeliveryRecipientIsBusiness"] = value; }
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

			public string BillingMethod
			{
				get { return (string)this["BillingMethod"]; }
				set { this["BillingMethod"] = value; }
			}

			public string BillingCardNo
			{
				get { return (string)this["BillingCardNo"]; }
				set { this["BillingCardNo"] = value; }
			}

			public string BillingName
			{
				get { return (string)this["BillingName"]; }
				set { this["BillingName"] = value; }
			}

			/// <summary>
			/// An unset ShowBillingInfo throws on read, just as the strings do, so false must be
			/// set explicitly.
			/// </summary>
			public bool ShowBillingInfo
			{
				get { return (bool)this["ShowBillingInfo"]; }
				set { this["ShowBillingInfo"] = value; }
			}

			public string BillingExpiration
			{
				get { return (string)this["BillingExpiration"]; }
				set { this["BillingExpiration"] = value; }
			}

			public string BillingCompany
			{
				get { return (string)this["BillingCompany"]; }
				set { this["BillingCompany"] = value; }
			}

			public string BillingAddress
			{
				get { return (string)this["BillingAddress"]; }
				set { this["BillingAddress"] = value; }
			}

			public string BillingCityStateZip
			{
				get { return (string)this["BillingCityStateZip"]; }
				set { this["BillingCityStateZip"] = value; }
			}
		}

		/// <summary>
		/// The PrintJob table follows the same pattern as OrderDataTable: one typed row per job,
		/// added through AddPrintJobRow.
		/// </summary>
		public class PrintJobDataTable : DataTable
		{
			public PrintJobDataTable() : base("PrintJob")
			{
				// Columns are added in this order, and written XML lists each row's child elements
				// in column order.
				this.Columns.Add("Name", typeof(string));
				this.Columns.Add("Subtotal", typeof(string));
				this.Columns.Add("Paper", typeof(string));
				this.Columns.Add("PaperColor", typeof(string));
				this.Columns.Add("PrintColor", typeof(string));
				this.Columns.Add("IsDoubleSided", typeof(string));
				// Copies is the only int column here. The option, binding and cover columns are
				// all text.
				this.Columns.Add("Copies", typeof(int));
				this.Columns.Add("Collate", typeof(string));
				this.Columns.Add("PaperSize", typeof(string));
				this.Columns.Add("Binding", typeof(string));
				this.Columns.Add("FrontCover", typeof(string));
				this.Columns.Add("BackCover", typeof(string));
			}

			/// <summary>
			/// Works as NewOrderRow does: the cast holds because NewRowFromBuilder makes
			/// PrintJobRow objects, and the row stays detached until it is added.
			/// </summary>
			public PrintJobRow NewPrintJobRow()
			{
				return (PrintJobRow)this.NewRow();
			}

			public void AddPrintJobRow(PrintJobRow row)
			{
				this.Rows.Add(row);
			}

			/// <summary>
			/// Keeps clones and copies of this table typed, as the override in OrderDataTable does.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new PrintJobDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PrintJobRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(PrintJobRow);
			}
		}

		/// <summary>
		/// The accessors use column names. A column renamed in the constructor must also be renamed
		/// in its property, or access throws ArgumentException.
		/// </summary>
		public class PrintJobRow : DataRow
		{
			internal PrintJobRow(DataRowBuilder rb) : base(rb)
			{
			}

			/// <summary>
			/// This getter and every other getter here throw InvalidCastException on an unset
			/// column, as in OrderRow.
			/// </summary>
			public string Name
			{
				get { return (string)this["Name"]; }
				set { this["Name"] = value; }
			}

			public string Subtotal
			{
				get { return (string)this["Subtotal"]; }
				set { this["Subtotal"] = value; }
			}

			public string Paper
			{
				get { return (string)this["Paper"]; }
				set { this["Paper"] = value; }
			}

			public string PaperColor
			{
				get { return (string)this["PaperColor"]; }
				set { this["PaperColor"] = value; }
			}

			public string PrintColor
			{
				get { return (string)this["PrintColor"]; }
				set { this["PrintColor"] = value; }
			}

			public string IsDoubleSided
			{
				get { return (string)this["IsDoubleSided"]; }
				set { this["IsDoubleSided"] = value; }
			}

			public int Copies
			{
				get { return (int)this["Copies"]; }
				set { this["Copies"] = value; }
			}

			public string Collate
			{
				get { return (string)this["Collate"]; }
				set { this["Collate"] = value; }
			}

			public string PaperSize
			{
				get { return (string)this["PaperSize"]; }
				set { this["PaperSize"] = value; }
			}

			public string Binding
			{
				get { return (string)this["Binding"]; }
				set { this["Binding"] = value; }
			}

			public string FrontCover
			{
				get { return (string)this["FrontCover"]; }
				set { this["FrontCover"] = value; }
			}

			public string BackCover
			{
				get { return (string)this["BackCover"]; }
				set { this["BackCover"] = value; }
			}
		}
	}
}
