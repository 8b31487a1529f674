#pragma warning disable 1591

namespace Talvolia.Belmevel.BO.Classes {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StatisticDS : global::System.Data.DataSet {
        
        private StatisticDataTable tableStatistic;
        
        public StatisticDS() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        protected StatisticDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context) {
            this.InitVars();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public StatisticDataTable Statistic {
            get {
                return this.tableStatistic;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            StatisticDS cln = ((StatisticDS)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.tableStatistic = ((StatisticDataTable)(base.Tables["Statistic"]));
            if ((this.tableStatistic != null)) {
                this.tableStatistic.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "StatisticDS";
            this.Prefix = "";
            this.Namespace = "http://schemas.example/StatisticDS.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.tableStatistic = new StatisticDataTable();
            base.Tables.Add(this.tableStatistic);
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class StatisticDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnSequence;
            
            internal StatisticDataTable() : 
                    base("Statistic") {
                this.InitClass();
            }
            
            internal StatisticDataTable(global::System.Data.DataTable table) : 
                    base(table.TableName) {
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            internal global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            internal global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            internal global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            public StatisticRow this[int index] {
                get {
                    return ((StatisticRow)(this.Rows[index]));
                }
            }
            
            public void AddStatisticRow(StatisticRow row) {
                this.Rows.Add(row);
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                StatisticDataTable cln = ((StatisticDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new StatisticDataTable();
            }
            
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnValue = base.Columns["Value"];
                this.columnSequence = base.Columns["Sequence"];
            }
            
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
            }
            
            public StatisticRow NewStatisticRow() {
                return ((StatisticRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StatisticRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(StatisticRow);
            }
            
            public void RemoveStatisticRow(StatisticRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class StatisticRow : global::System.Data.DataRow {
            
            private StatisticDataTable tableStatistic;
            
            internal StatisticRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStatistic = ((StatisticDataTable)(this.Table));
            }
            
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableStatistic.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Statistic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStatistic.NameColumn] = value;
                }
            }
            
            public string Value {
                get {
                    try {
                        return ((string)(this[this.tableStatistic.ValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Value\' in table \'Statistic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStatistic.ValueColumn] = value;
                }
            }
            
            public int Sequence {
                get {
                    try {
                        return ((int)(this[this.tableStatistic.SequenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Sequence\' in table \'Statistic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStatistic.SequenceColumn] = value;
                }
            }
            
            public bool IsValueNull() {
                return this.IsNull(this.tableStatistic.ValueColumn);
            }
            
            public void SetValueNull() {
                this[this.tableStatistic.ValueColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSequenceNull() {
                return this.IsNull(this.tableStatistic.SequenceColumn);
            }
            
            public void SetSequenceNull() {
                this[this.tableStatistic.SequenceColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
