#pragma warning disable 1591

namespace Talvolia.Belmevel.BO.Classes {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PrioritiesDS : global::System.Data.DataSet {
        
        private PRIORITIES_LOOKUPDataTable tablePRIORITIES_LOOKUP;
        
        public PrioritiesDS() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        protected PrioritiesDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context) {
            this.InitVars();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PRIORITIES_LOOKUPDataTable PRIORITIES_LOOKUP {
            get {
                return this.tablePRIORITIES_LOOKUP;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            PrioritiesDS cln = ((PrioritiesDS)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.tablePRIORITIES_LOOKUP = ((PRIORITIES_LOOKUPDataTable)(base.Tables["PRIORITIES_LOOKUP"]));
            if ((this.tablePRIORITIES_LOOKUP != null)) {
                this.tablePRIORITIES_LOOKUP.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "PrioritiesDS";
            this.Prefix = "";
            this.Namespace = "";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.tablePRIORITIES_LOOKUP = new PRIORITIES_LOOKUPDataTable();
            base.Tables.Add(this.tablePRIORITIES_LOOKUP);
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PRIORITIES_LOOKUPDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnNAME;
            
            private global::System.Data.DataColumn columnDESCRIPTION;
            
            private global::System.Data.DataColumn columnVALUE;
            
            private global::System.Data.DataColumn columnDAYLATEDESC;
            
            private global::System.Data.DataColumn columnCOURIERTYPE;
            
            internal PRIORITIES_LOOKUPDataTable() : 
                    base("PRIORITIES_LOOKUP") {
                this.InitClass();
            }
            
            internal PRIORITIES_LOOKUPDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn NAMEColumn {
                get {
                    return this.columnNAME;
                }
            }
            
            internal global::System.Data.DataColumn DESCRIPTIONColumn {
                get {
                    return this.columnDESCRIPTION;
                }
            }
            
            internal global::System.Data.DataColumn VALUEColumn {
                get {
                    return this.columnVALUE;
                }
            }
            
            internal global::System.Data.DataColumn DAYLATEDESCColumn {
                get {
                    return this.columnDAYLATEDESC;
                }
            }
            
            internal global::System.Data.DataColumn COURIERTYPEColumn {
                get {
                    return this.columnCOURIERTYPE;
                }
            }
            
            public PRIORITIES_LOOKUPRow this[int index] {
                get {
                    return ((PRIORITIES_LOOKUPRow)(this.Rows[index]));
                }
            }
            
            public void AddPRIORITIES_LOOKUPRow(PRIORITIES_LOOKUPRow row) {
                this.Rows.Add(row);
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PRIORITIES_LOOKUPDataTable cln = ((PRIORITIES_LOOKUPDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PRIORITIES_LOOKUPDataTable();
            }
            
            internal void InitVars() {
                this.columnNAME = base.Columns["NAME"];
                this.columnDESCRIPTION = base.Columns["DESCRIPTION"];
                this.columnVALUE = base.Columns["VALUE"];
                this.columnDAYLATEDESC = base.Columns["DAYLATEDESC"];
                this.columnCOURIERTYPE = base.Columns["COURIERTYPE"];
            }
            
            private void InitClass() {
                this.columnNAME = new global::System.Data.DataColumn("NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNAME);
                this.columnDESCRIPTION = new global::System.Data.DataColumn("DESCRIPTION", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDESCRIPTION);
                this.columnVALUE = new global::System.Data.DataColumn("VALUE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVALUE);
                this.columnDAYLATEDESC = new global::System.Data.DataColumn("DAYLATEDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAYLATEDESC);
                this.columnCOURIERTYPE = new global::System.Data.DataColumn("COURIERTYPE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCOURIERTYPE);
            }
            
            public PRIORITIES_LOOKUPRow NewPRIORITIES_LOOKUPRow() {
                return ((PRIORITIES_LOOKUPRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PRIORITIES_LOOKUPRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PRIORITIES_LOOKUPRow);
            }
            
            public void RemovePRIORITIES_LOOKUPRow(PRIORITIES_LOOKUPRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PRIORITIES_LOOKUPRow : global::System.Data.DataRow {
            
            private PRIORITIES_LOOKUPDataTable tablePRIORITIES_LOOKUP;
            
            internal PRIORITIES_LOOKUPRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePRIORITIES_LOOKUP = ((PRIORITIES_LOOKUPDataTable)(this.Table));
            }
            
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tablePRIORITIES_LOOKUP.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NAME\' in table \'PRIORITIES_LOOKUP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePRIORITIES_LOOKUP.NAMEColumn] = value;
                }
            }
            
            public string DESCRIPTION {
                get {
                    try {
                        return ((string)(this[this.tablePRIORITIES_LOOKUP.DESCRIPTIONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DESCRIPTION\' in table \'PRIORITIES_LOOKUP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePRIORITIES_LOOKUP.DESCRIPTIONColumn] = value;
                }
            }
            
            public int VALUE {
                get {
                    try {
                        return ((int)(this[this.tablePRIORITIES_LOOKUP.VALUEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VALUE\' in table \'PRIORITIES_LOOKUP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePRIORITIES_LOOKUP.VALUEColumn] = value;
                }
            }
            
            public string DAYLATEDESC {
                get {
                    try {
                        return ((string)(this[this.tablePRIORITIES_LOOKUP.DAYLATEDESCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DAYLATEDESC\' in table \'PRIORITIES_LOOKUP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePRIORITIES_LOOKUP.DAYLATEDESCColumn] = value;
                }
            }
            
            public int COURIERTYPE {
                get {
                    try {
                        return ((int)(this[this.tablePRIORITIES_LOOKUP.COURIERTYPEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'COURIERTYPE\' in table \'PRIORITIES_LOOKUP\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePRIORITIES_LOOKUP.COURIERTYPEColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
