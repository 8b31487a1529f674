#pragma warning disable 1591

namespace Talvolia.Belmevel.BO.Classes.OptionEngine {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OptionSelectionSetDS : global::System.Data.DataSet {
        
        private OptionSelectionSetDataTable tableOptionSelectionSet;
        
        public OptionSelectionSetDS() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        protected OptionSelectionSetDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :
                base(info, context) {
            this.InitVars();
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OptionSelectionSetDataTable OptionSelectionSet {
            get {
                return this.tableOptionSelectionSet;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            OptionSelectionSetDS cln = ((OptionSelectionSetDS)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        internal void InitVars() {
            this.tableOptionSelectionSet = ((OptionSelectionSetDataTable)(base.Tables["OptionSelectionSet"]));
            if ((this.tableOptionSelectionSet != null)) {
                this.tableOptionSelectionSet.InitVars();
            }
        }
        
        private void InitClass() {
            this.DataSetName = "OptionSelectionSetDS";
            this.Prefix = "";
            this.Namespace = "http://schemas.example/OptionSelectionSetDS.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.tableOptionSelectionSet = new OptionSelectionSetDataTable();
            base.Tables.Add(this.tableOptionSelectionSet);
        }
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionSelectionSetDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPaperSizeID;
            
            private global::System.Data.DataColumn columnPaperColorID;
            
            private global::System.Data.DataColumn columnPrintColorID;
            
            private global::System.Data.DataColumn columnPrintSidesID;
            
            private global::System.Data.DataColumn columnPaperTypeID;
            
            private global::System.Data.DataColumn columnBindingTypeID;
            
            private global::System.Data.DataColumn columnFrontCoverTypeID;
            
            private global::System.Data.DataColumn columnBackCoverTypeID;
            
            private global::System.Data.DataColumn columnSheetCount;
            
            private global::System.Data.DataColumn columnCollate;
            
            internal OptionSelectionSetDataTable() : 
                    base("OptionSelectionSet") {
                this.InitClass();
            }
            
            internal OptionSelectionSetDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PaperSizeIDColumn {
                get {
                    return this.columnPaperSizeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperColorIDColumn {
                get {
                    return this.columnPaperColorID;
                }
            }
            
            internal global::System.Data.DataColumn PrintColorIDColumn {
                get {
                    return this.columnPrintColorID;
                }
            }
            
            internal global::System.Data.DataColumn PrintSidesIDColumn {
                get {
                    return this.columnPrintSidesID;
                }
            }
            
            internal global::System.Data.DataColumn PaperTypeIDColumn {
                get {
                    return this.columnPaperTypeID;
                }
            }
            
            internal global::System.Data.DataColumn BindingTypeIDColumn {
                get {
                    return this.columnBindingTypeID;
                }
            }
            
            internal global::System.Data.DataColumn FrontCoverTypeIDColumn {
                get {
                    return this.columnFrontCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn BackCoverTypeIDColumn {
                get {
                    return this.columnBackCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn SheetCountColumn {
                get {
                    return this.columnSheetCount;
                }
            }
            
            internal global::System.Data.DataColumn CollateColumn {
                get {
                    return this.columnCollate;
                }
            }
            
            public OptionSelectionSetRow this[int index] {
                get {
                    return ((OptionSelectionSetRow)(this.Rows[index]));
                }
            }
            
            public void AddOptionSelectionSetRow(OptionSelectionSetRow row) {
                this.Rows.Add(row);
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                OptionSelectionSetDataTable cln = ((OptionSelectionSetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OptionSelectionSetDataTable();
            }
            
            internal void InitVars() {
                this.columnPaperSizeID = base.Columns["PaperSizeID"];
                this.columnPaperColorID = base.Columns["PaperColorID"];
                this.columnPrintColorID = base.Columns["PrintColorID"];
                this.columnPrintSidesID = base.Columns["PrintSidesID"];
                this.columnPaperTypeID = base.Columns["PaperTypeID"];
                this.columnBindingTypeID = base.Columns["BindingTypeID"];
                this.columnFrontCoverTypeID = base.Columns["FrontCoverTypeID"];
                this.columnBackCoverTypeID = base.Columns["BackCoverTypeID"];
                this.columnSheetCount = base.Columns["SheetCount"];
                this.columnCollate = base.Columns["Collate"];
            }
            
            private void InitClass() {
                this.columnPaperSizeID = new global::System.Data.DataColumn("PaperSizeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperSizeID);
                this.columnPaperColorID = new global::System.Data.DataColumn("PaperColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperColorID);
                this.columnPrintColorID = new global::System.Data.DataColumn("PrintColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintColorID);
                this.columnPrintSidesID = new global::System.Data.DataColumn("PrintSidesID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintSidesID);
                this.columnPaperTypeID = new global::System.Data.DataColumn("PaperTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperTypeID);
                this.columnBindingTypeID = new global::System.Data.DataColumn("BindingTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingTypeID);
                this.columnFrontCoverTypeID = new global::System.Data.DataColumn("FrontCoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFrontCoverTypeID);
                this.columnBackCoverTypeID = new global::System.Data.DataColumn("BackCoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBackCoverTypeID);
                this.columnSheetCount = new global::System.Data.DataColumn("SheetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSheetCount);
                this.columnCollate = new global::System.Data.DataColumn("Collate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCollate);
            }
            
            public OptionSelectionSetRow NewOptionSelectionSetRow() {
                return ((OptionSelectionSetRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OptionSelectionSetRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OptionSelectionSetRow);
            }
            
            public void RemoveOptionSelectionSetRow(OptionSelectionSetRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionSelectionSetRow : global::System.Data.DataRow {
            
            private OptionSelectionSetDataTable tableOptionSelectionSet;
            
            internal OptionSelectionSetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOptionSelectionSet = ((OptionSelectionSetDataTable)(this.Table));
            }
            
            public int PaperSizeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.PaperSizeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperSizeID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.PaperSizeIDColumn] = value;
                }
            }
            
            public int PaperColorID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.PaperColorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperColorID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.PaperColorIDColumn] = value;
                }
            }
            
            public int PrintColorID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.PrintColorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintColorID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.PrintColorIDColumn] = value;
                }
            }
            
            public int PrintSidesID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.PrintSidesIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintSidesID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.PrintSidesIDColumn] = value;
                }
            }
            
            public int PaperTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.PaperTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperTypeID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.PaperTypeIDColumn] = value;
                }
            }
            
            public int BindingTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.BindingTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BindingTypeID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.BindingTypeIDColumn] = value;
                }
            }
            
            public int FrontCoverTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.FrontCoverTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FrontCoverTypeID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.FrontCoverTypeIDColumn] = value;
                }
            }
            
            public int BackCoverTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.BackCoverTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BackCoverTypeID\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.BackCoverTypeIDColumn] = value;
                }
            }
            
            public int SheetCount {
                get {
                    try {
                        return ((int)(this[this.tableOptionSelectionSet.SheetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SheetCount\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.SheetCountColumn] = value;
                }
            }
            
            public bool Collate {
                get {
                    try {
                        return ((bool)(this[this.tableOptionSelectionSet.CollateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Collate\' in table \'OptionSelectionSet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionSelectionSet.CollateColumn] = value;
                }
            }
            
            public bool IsPaperColorIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.PaperColorIDColumn);
            }
            
            public void SetPaperColorIDNull() {
                this[this.tableOptionSelectionSet.PaperColorIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrintColorIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.PrintColorIDColumn);
            }
            
            public void SetPrintColorIDNull() {
                this[this.tableOptionSelectionSet.PrintColorIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPrintSidesIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.PrintSidesIDColumn);
            }
            
            public void SetPrintSidesIDNull() {
                this[this.tableOptionSelectionSet.PrintSidesIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsPaperTypeIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.PaperTypeIDColumn);
            }
            
            public void SetPaperTypeIDNull() {
                this[this.tableOptionSelectionSet.PaperTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBindingTypeIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.BindingTypeIDColumn);
            }
            
            public void SetBindingTypeIDNull() {
                this[this.tableOptionSelectionSet.BindingTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsFrontCoverTypeIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.FrontCoverTypeIDColumn);
            }
            
            public void SetFrontCoverTypeIDNull() {
                this[this.tableOptionSelectionSet.FrontCoverTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsBackCoverTypeIDNull() {
                return this.IsNull(this.tableOptionSelectionSet.BackCoverTypeIDColumn);
            }
            
            public void SetBackCoverTypeIDNull() {
                this[this.tableOptionSelectionSet.BackCoverTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsSheetCountNull() {
                return this.IsNull(this.tableOptionSelectionSet.SheetCountColumn);
            }
            
            public void SetSheetCountNull() {
                this[this.tableOptionSelectionSet.SheetCountColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCollateNull() {
                return this.IsNull(this.tableOptionSelectionSet.CollateColumn);
            }
            
            public void SetCollateNull() {
                this[this.tableOptionSelectionSet.CollateColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
