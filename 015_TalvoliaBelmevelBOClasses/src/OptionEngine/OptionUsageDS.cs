using System;
using System.Data;
using System.Xml;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    [System.Diagnostics.DebuggerStepThrough()]
    public class OptionUsageDS : DataSet
    {
        
        private BindingOptionUsageDataTable tableBindingOptionUsage;

		/// <summary>
		/// Initializes a new instance of the <see cref="OptionUsageDS"/> class.
		/// </summary>
        public OptionUsageDS()
        {
            this.InitClass();
            // One handler watches both tables and relations so the cached table field is refreshed
            // whenever a schema entry is removed.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="OptionUsageDS"/> class.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        protected OptionUsageDS(SerializationInfo info, StreamingContext context)
        {
            // A null schema means no typed tables were serialized, so the default schema is built
            // through InitClass instead.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null))
            {
                DataSet ds = new DataSet();
                XmlTextReader schemaReader = new XmlTextReader(new System.IO.StringReader(strSchema));
                // Clearing the resolver stops the schema reader from fetching any external
                // resource named inside the serialized schema.
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                // Only a table with this exact name is rebuilt as the typed table; other tables
                // arrive later through Merge with MissingSchemaAction.Add.
                if ((ds.Tables["BindingOptionUsage"] != null))
                {
                    this.Tables.Add(new BindingOptionUsageDataTable(ds.Tables["BindingOptionUsage"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge runs after the typed table is added so its rows land in that table rather
                // than in a plain DataTable.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Rebinds the cached table and column fields to the tables just built; without it
                // they stay null.
                this.InitVars();
            }
            else
            {
                this.InitClass();
            }
            // Runs after the tables exist so the serialized data has somewhere to load.
            GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }

		/// <summary>
		/// Gets the binding option usage.
		/// </summary>
		/// <value>The binding option usage.</value>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BindingOptionUsageDataTable BindingOptionUsage
        {
            get
            {
                return this.tableBindingOptionUsage;
            }
        }

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns></returns>
        public override System.Data.DataSet Clone()
        {
            OptionUsageDS cln = ((OptionUsageDS)(base.Clone()));
            // base.Clone copies tables but not the cached field, so the clone would otherwise
            // still point at nothing or at the source table.
            cln.InitVars();
            return cln;
        }

		/// <summary>
		/// Determines whether serialize tables.
		/// </summary>
		/// <returns></returns>
        protected override bool ShouldSerializeTables()
        {
            // Tables and relations are carried in the schema and data rather than serialized one
            // by one, so both answer false.
            return false;
        }
        
		/// <summary>
		/// Determines whether [should serialize relations].
		/// </summary>
		/// <returns></returns> 
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }
        
		/// <summary>
		/// Reads the XML serializable.
		/// </summary>
		/// <param name="reader">The XMLReader.</param>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset clears existing tables first; otherwise the table added below would clash by
            // name with the one already present.
            this.Reset();
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["BindingOptionUsage"] != null))
            {
                this.Tables.Add(new BindingOptionUsageDataTable(ds.Tables["BindingOptionUsage"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
		/// <summary>
		/// Gets the schema serializable.
		/// </summary>
		/// <returns></returns>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The schema is written to memory and the stream rewound to position zero so
            // XmlSchema.Read starts at the first byte.
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
		/// <summary>
		/// Inits the vars.
		/// </summary>
        internal void InitVars()
        {
            // The cast fails if a table with this name exists but is not the typed table; a
            // missing table just leaves the field null.
            this.tableBindingOptionUsage = ((BindingOptionUsageDataTable)(this.Tables["BindingOptionUsage"]));
            if ((this.tableBindingOptionUsage != null))
            {
                this.tableBindingOptionUsage.InitVars();
            }
        }
        
		/// <summary>
		/// Inits the class.
		/// </summary>
        private void InitClass()
        {
            this.DataSetName = "OptionUsageDS";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/OptionUsageDS.xsd";
            // A fixed culture keeps sorting and comparisons the same on every machine rather than
            // following the user's regional settings.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            this.CaseSensitive = false;
            this.EnforceConstraints = true;
            this.tableBindingOptionUsage = new BindingOptionUsageDataTable();
            this.Tables.Add(this.tableBindingOptionUsage);
            // Must run after the table is added, because the expression is set on a column of that
            // table.
            this.InitExpressions();
        }
        
		/// <summary>
		/// Determines whether serialize binding option usage.
		/// </summary>
		/// <returns></returns>
        private bool ShouldSerializeBindingOptionUsage()
        {
            return false;
        }
        
		/// <summary>
		/// Schemas the changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.CollectionChangeEventArgs"/> instance containing the event data.</param>
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // Only removal matters: adding a table leaves the cached field valid, but removing it
            // would leave the field pointing at a detached table.
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove))
            {
                this.InitVars();
            }
        }
        
		/// <summary>
		/// Inits the expressions.
		/// </summary>
        private void InitExpressions()
        {
            // The expression makes every row report true, so IsAvailable cannot be set per row;
            // the column is also marked read-only.
            this.tableBindingOptionUsage.IsAvailableColumn.Expression = "true";
        }
        
		/// <summary>
		/// Represents the strongly named DataTable class.
		/// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class BindingOptionUsageDataTable : DataTable, System.Collections.IEnumerable
        {
            
            private DataColumn columnPrintOptionGroupID;
            
            private DataColumn columnBindingOptionID;
            
            private DataColumn columnIsAvailable;
            
			/// <summary>
			/// Initializes a new instance of the <see cref="BindingOptionUsageDataTable"/> class.
			/// </summary>
            internal BindingOptionUsageDataTable() : 
                    base("BindingOptionUsage")
            {
                this.InitClass();
            }

			/// <summary>
			/// Initializes a new instance of the <see cref="BindingOptionUsageDataTable"/> class.
			/// </summary>
			/// <param name="table">The table.</param>
            internal BindingOptionUsageDataTable(DataTable table) : 
                    base(table.TableName)
            {
                // Table settings are copied only where they differ from the source DataSet, so
                // matching values keep following the owning DataSet.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive))
                {
                    base.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by name, because two CultureInfo objects for the same
                // culture need not be the same instance.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString()))
                {
                    base.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace))
                {
                    base.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                // Only table settings are copied here; the columns come later through Merge and
                // are bound by InitVars.
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

			/// <summary>
			/// Gets the count.
			/// </summary>
			/// <value>The count.</value>
            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

			/// <summary>
			/// Gets the print option group ID column.
			/// </summary>
			/// <value>The print option group ID column.</value>
            internal System.Data.DataColumn PrintOptionGroupIDColumn
            {
                get
                {
                    return this.columnPrintOptionGroupID;
                }
            }
            
			/// <summary>
			/// Gets the binding option ID column.
			/// </summary>
			/// <value>The binding option ID column.</value>
            internal System.Data.DataColumn BindingOptionIDColumn
            {
                get
                {
                    return this.columnBindingOptionID;
                }
            }

			/// <summary>
			/// Gets the is available column.
			/// </summary>
			/// <value>The is available column.</value>
            internal System.Data.DataColumn IsAvailableColumn
            {
                get
                {
                    return this.columnIsAvailable;
                }
            }

			/// <summary>
			/// Gets or sets the <see cref="Talvolia.Belmevel.BO.Classes.OptionEngine.OptionUsageDS.BindingOptionUsageRow"/> at the specified index.
			/// </summary>
			/// <value></value>
            public BindingOptionUsageRow this[int index]
            {
                get
                {
                    return ((BindingOptionUsageRow)(this.Rows[index]));
                }
            }

			/// <summary>
			/// Occurs when [binding option usage row changed].
			/// </summary>
            public event BindingOptionUsageRowChangeEventHandler BindingOptionUsageRowChanged;
            
			/// <summary>
			/// Occurs when [binding option usage row changing].
			/// </summary>
            public event BindingOptionUsageRowChangeEventHandler BindingOptionUsageRowChanging;
            
			/// <summary>
			/// Occurs when [binding option usage row deleted].
			/// </summary>
            public event BindingOptionUsageRowChangeEventHandler BindingOptionUsageRowDeleted;
            
			/// <summary>
			/// Occurs when [binding option usage row deleting].
			/// </summary>
            public event BindingOptionUsageRowChangeEventHandler BindingOptionUsageRowDeleting;

			/// <summary>
			/// Adds the binding option usage row.
			/// </summary>
			/// <param name="row">The row.</param>
            public void AddBindingOptionUsageRow(BindingOptionUsageRow row)
            {
                this.Rows.Add(row);
            }

			/// <summary>
			/// Adds the binding option usage row.
			/// </summary>
			/// <param name="PrintOptionGroupID">The print option group ID.</param>
			/// <param name="BindingOptionID">The binding option ID.</param>
			/// <param name="IsAvailable">if set to <c>true</c> [is available].</param>
			/// <returns></returns>
            public BindingOptionUsageRow AddBindingOptionUsageRow(int PrintOptionGroupID, int BindingOptionID, bool IsAvailable)
            {
                BindingOptionUsageRow rowBindingOptionUsageRow = ((BindingOptionUsageRow)(this.NewRow()));
                // Values must follow column order: print option group, binding option, then
                // availability.
                rowBindingOptionUsageRow.ItemArray = new object[] {
                        PrintOptionGroupID,
                        BindingOptionID,
                        IsAvailable};
                // The row is added at once, so a null BindingOptionID or a constraint failure
                // throws here, not at a later commit.
                this.Rows.Add(rowBindingOptionUsageRow);
                return rowBindingOptionUsageRow;
            }

			/// <summary>
			/// Gets the enumerator.
			/// </summary>
			/// <returns></returns>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

			/// <summary>
			/// Clones this instance.
			/// </summary>
			/// <returns></returns>
            public override DataTable Clone()
            {
                BindingOptionUsageDataTable cln = ((BindingOptionUsageDataTable)(base.Clone()));
                // Re-binds the column fields to the clone's own columns; otherwise they would
                // still refer to the source table.
                cln.InitVars();
                return cln;
            }

			/// <summary>
			/// Creates the instance.
			/// </summary>
			/// <returns></returns>
            protected override System.Data.DataTable CreateInstance()
            {
                // Lets DataTable Clone and Copy produce the typed table, so the cast in Clone
                // succeeds.
                return new BindingOptionUsageDataTable();
            }
            
			/// <summary>
			/// Inits the vars.
			/// </summary>
            internal void InitVars()
            {
                // Columns are found by name, so a renamed column leaves its field null and its row
                // accessors fail.
                this.columnPrintOptionGroupID = base.Columns["PrintOptionGroupID"];
                this.columnBindingOptionID = base.Columns["BindingOptionID"];
                this.columnIsAvailable = base.Columns["IsAvailable"];
            }
            
			/// <summary>
			/// Inits the class.
			/// </summary>
            private void InitClass()
            {
                this.columnPrintOptionGroupID = new System.Data.DataColumn("PrintOptionGroupID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintOptionGroupID);
                this.columnBindingOptionID = new System.Data.DataColumn("BindingOptionID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionID);
                this.columnIsAvailable = new System.Data.DataColumn("IsAvailable", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAvailable);
                // Only BindingOptionID rejects nulls; the other two columns may be DBNull, which
                // their getters report as StrongTypingException.
                this.columnBindingOptionID.AllowDBNull = false;
                // IsAvailable is computed by expression, so writes through the setter are
                // rejected.
                this.columnIsAvailable.ReadOnly = true;
            }

			/// <summary>
			/// News the binding option usage row.
			/// </summary>
			/// <returns></returns>
            public BindingOptionUsageRow NewBindingOptionUsageRow()
            {
                return ((BindingOptionUsageRow)(this.NewRow()));
            }
            
			/// <summary>
			/// News the row from builder.
			/// </summary>
			/// <param name="builder">The builder.</param>
			/// <returns></returns>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder)
            {
                // DataTable calls this for every new row, so all rows in the table are
                // BindingOptionUsageRow.
                return new BindingOptionUsageRow(builder);
            }
            
			/// <summary>
			/// Gets the type of the row.
			/// </summary>
			/// <returns></returns>
            protected override System.Type GetRowType()
            {
                return typeof(BindingOptionUsageRow);
            }
            
			/// <summary>
			/// Called when [row changed].
			/// </summary>
			/// <param name="e">E.</param>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // The base event fires first, then the typed event, and the typed event only when
                // something has subscribed.
                base.OnRowChanged(e);
                if ((this.BindingOptionUsageRowChanged != null))
                {
                    this.BindingOptionUsageRowChanged(this, new BindingOptionUsageRowChangeEvent(((BindingOptionUsageRow)(e.Row)), e.Action));
                }
            }
            
			/// <summary>
			/// Called when [row changing].
			/// </summary>
			/// <param name="e">E.</param>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.BindingOptionUsageRowChanging != null))
                {
                    this.BindingOptionUsageRowChanging(this, new BindingOptionUsageRowChangeEvent(((BindingOptionUsageRow)(e.Row)), e.Action));
                }
            }
            
			/// <summary>
			/// Called when [row deleted].
			/// </summary>
			/// <param name="e">E.</param>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.BindingOptionUsageRowDeleted != null))
                {
                    this.BindingOptionUsageRowDeleted(this, new BindingOptionUsageRowChangeEvent(((BindingOptionUsageRow)(e.Row)), e.Action));
                }
            }
            
			/// <summary>
			/// Called when [row deleting].
			/// </summary>
			/// <param name="e">E.</param>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.BindingOptionUsageRowDeleting != null))
                {
                    this.BindingOptionUsageRowDeleting(this, new BindingOptionUsageRowChangeEvent(((BindingOptionUsageRow)(e.Row)), e.Action));
                }
            }

			/// <summary>
			/// Removes the binding option usage row.
			/// </summary>
			/// <param name="row">The row.</param>
            public void RemoveBindingOptionUsageRow(BindingOptionUsageRow row)
            {
                this.Rows.Remove(row);
            }
        }
        
		/// <summary>
		/// Represents strongly named DataRow class.
		/// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class BindingOptionUsageRow : DataRow
        {
            
            private BindingOptionUsageDataTable tableBindingOptionUsage;
            
			/// <summary>
			/// Initializes a new instance of the <see cref="BindingOptionUsageRow"/> class.
			/// </summary>
			/// <param name="rb">Rb.</param>
            internal BindingOptionUsageRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // The owning table is cached once at creation, so column lookups depend on
                // InitVars having run on that table.
                this.tableBindingOptionUsage = ((BindingOptionUsageDataTable)(this.Table));
            }
            
			/// <summary>
			/// Gets or sets the print option group ID.
			/// </summary>
			/// <value>The print option group ID.</value>
            public int PrintOptionGroupID
            {
                get
                {
                    try
                    {
                        // Unboxing DBNull into int throws InvalidCastException, which is rewrapped
                        // to name the null cause.
                        return ((int)(this[this.tableBindingOptionUsage.PrintOptionGroupIDColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBindingOptionUsage.PrintOptionGroupIDColumn] = value;
                }
            }
            
			/// <summary>
			/// Gets or sets the binding option ID.
			/// </summary>
			/// <value>The binding option ID.</value>
            public int BindingOptionID
            {
                get
                {
                    // No null check here because the column disallows nulls.
                    return ((int)(this[this.tableBindingOptionUsage.BindingOptionIDColumn]));
                }
                set
                {
                    this[this.tableBindingOptionUsage.BindingOptionIDColumn] = value;
                }
            }
            
			/// <summary>
			/// Gets or sets a value indicating whether this instance is available.
			/// </summary>
			/// <value>
			/// 	<c>true</c> if this instance is available; otherwise, <c>false</c>.
			/// </value>
            public bool IsAvailable
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableBindingOptionUsage.IsAvailableColumn]));
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new System.Data.StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableBindingOptionUsage.IsAvailableColumn] = value;
                }
            }
            
			/// <summary>
			/// Determines whether [is print option group ID null].
			/// </summary>
			/// <returns></returns>
            public bool IsPrintOptionGroupIDNull()
            {
                return this.IsNull(this.tableBindingOptionUsage.PrintOptionGroupIDColumn);
            }
            
			/// <summary>
			/// Sets the print option group ID null.
			/// </summary>
            public void SetPrintOptionGroupIDNull()
            {
                this[this.tableBindingOptionUsage.PrintOptionGroupIDColumn] = System.Convert.DBNull;
            }
            
			/// <summary>
			/// Determines whether [is is available null].
			/// </summary>
			/// <returns></returns>
            public bool IsIsAvailableNull()
            {
                return this.IsNull(this.tableBindingOptionUsage.IsAvailableColumn);
            }
            
			/// <summary>
			/// Sets the is available null.
			/// </summary>
            public void SetIsAvailableNull()
            {
                this[this.tableBindingOptionUsage.IsAvailableColumn] = System.Convert.DBNull;
            }
        }
        
		/// <summary>
		/// Row event argument class.
		/// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public class BindingOptionUsageRowChangeEvent : EventArgs
        {
            
            private BindingOptionUsageRow eventRow;
            
            private DataRowAction eventAction;
            
			/// <summary>
			/// Initializes a new instance of the <see cref="BindingOptionUsageRowChangeEvent"/> class.
			/// </summary>
			/// <param name="row">Row.</param>
			/// <param name="action">Action.</param>
            public BindingOptionUsageRowChangeEvent(BindingOptionUsageRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
			/// <summary>
			/// Gets the row.
			/// </summary>
			/// <value>The row.</value>
            public BindingOptionUsageRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
            
			/// <summary>
			/// Gets the action.
			/// </summary>
			/// <value>The action.</value>
            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

		/// <summary>
		/// Handles binding option usage row change events.
		/// </summary>
        public delegate void BindingOptionUsageRowChangeEventHandler(object sender, BindingOptionUsageRowChangeEvent e);
    }
}
