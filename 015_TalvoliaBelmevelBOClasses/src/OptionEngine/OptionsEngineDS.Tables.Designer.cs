#pragma warning disable 1591

namespace Talvolia.Belmevel.BO.Classes.OptionEngine {
    
    
    /// <summary>
    ///The typed tables and rows of OptionsEngineDS; the DataSet itself is in OptionsEngineDS.Designer.cs
    ///and OptionsEngineDS.InitClass.Designer.cs.
    ///</summary>
    public partial class OptionsEngineDS : global::System.Data.DataSet {
        
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        private void InitExpressions() {
            this.OptionUsageDenorm.PrintColorTypeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PrintColorTypeID";
            this.OptionUsageDenorm.PrintSidesTypeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PrintSidesTypeID";
            this.OptionUsageDenorm.PaperSizeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PaperSizeID";
            this.OptionUsageDenorm.PaperTypeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PaperTypeID";
            this.OptionUsageDenorm.PaperColorIDColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PaperColorID";
            this.OptionUsageDenorm.PrintingSKUColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PrintingSKU";
            this.OptionUsageDenorm.DrillingFlagColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).DrillingFlag";
            this.OptionUsageDenorm.PaperCodeColumn.Expression = "Parent(FK_OptionUsageDenorm_PrintingSKU).PaperCode";
            this.OptionUsageDenorm.BindingTypeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_BindingOption).BindingTypeID";
            this.OptionUsageDenorm.CoverTypeIDColumn.Expression = "Parent(FK_OptionUsageDenorm_BindingOption).CoverTypeID";
            this.OptionUsageDenorm.MinSheetCountColumn.Expression = "Parent(FK_OptionUsageDenorm_BindingOption).MinSheetCount";
            this.OptionUsageDenorm.MaxSheetCountColumn.Expression = "Parent(FK_OptionUsageDenorm_BindingOption).MaxSheetCount";
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverTypeID;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnIsForFilterOnly;
            
            internal CoverTypeDataTable() : 
                    base("CoverType") {
                this.InitClass();
            }
            
            internal CoverTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverTypeIDColumn {
                get {
                    return this.columnCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            internal global::System.Data.DataColumn IsForFilterOnlyColumn {
                get {
                    return this.columnIsForFilterOnly;
                }
            }
            
            public CoverTypeRow this[int index] {
                get {
                    return ((CoverTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverTypeRow(CoverTypeRow row) {
                this.Rows.Add(row);
            }
            
            public CoverTypeRow FindByCoverTypeID(int CoverTypeID) {
                return ((CoverTypeRow)(this.Rows.Find(new object[] {
                                CoverTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverTypeDataTable cln = ((CoverTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverTypeID = base.Columns["CoverTypeID"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsForFilterOnly = base.Columns["IsForFilterOnly"];
            }
            
            private void InitClass() {
                this.columnCoverTypeID = new global::System.Data.DataColumn("CoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsForFilterOnly = new global::System.Data.DataColumn("IsForFilterOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsForFilterOnly);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverTypeID}, true));
                this.columnCoverTypeID.AllowDBNull = false;
                this.columnCoverTypeID.Unique = true;
            }
            
            public CoverTypeRow NewCoverTypeRow() {
                return ((CoverTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverTypeRow);
            }
            
            public void RemoveCoverTypeRow(CoverTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverTypeRow : global::System.Data.DataRow {
            
            private CoverTypeDataTable tableCoverType;
            
            internal CoverTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverType = ((CoverTypeDataTable)(this.Table));
            }
            
            public int CoverTypeID {
                get {
                    return ((int)(this[this.tableCoverType.CoverTypeIDColumn]));
                }
                set {
                    this[this.tableCoverType.CoverTypeIDColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableCoverType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'CoverType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverType.DescriptionColumn] = value;
                }
            }
            
            public bool IsForFilterOnly {
                get {
                    try {
                        return ((bool)(this[this.tableCoverType.IsForFilterOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsForFilterOnly\' in table \'CoverType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverType.IsForFilterOnlyColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionUsageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPrintOptionGroupID;
            
            private global::System.Data.DataColumn columnBindingOptionGroupID;
            
            private global::System.Data.DataColumn columnIsAvailable;
            
            internal OptionUsageDataTable() : 
                    base("OptionUsage") {
                this.InitClass();
            }
            
            internal OptionUsageDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PrintOptionGroupIDColumn {
                get {
                    return this.columnPrintOptionGroupID;
                }
            }
            
            internal global::System.Data.DataColumn BindingOptionGroupIDColumn {
                get {
                    return this.columnBindingOptionGroupID;
                }
            }
            
            internal global::System.Data.DataColumn IsAvailableColumn {
                get {
                    return this.columnIsAvailable;
                }
            }
            
            public OptionUsageRow this[int index] {
                get {
                    return ((OptionUsageRow)(this.Rows[index]));
                }
            }
            
            public void AddOptionUsageRow(OptionUsageRow row) {
                this.Rows.Add(row);
            }
            
            public OptionUsageRow FindByPrintOptionGroupIDBindingOptionGroupID(int PrintOptionGroupID, int BindingOptionGroupID) {
                return ((OptionUsageRow)(this.Rows.Find(new object[] {
                                PrintOptionGroupID,
                                BindingOptionGroupID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                OptionUsageDataTable cln = ((OptionUsageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OptionUsageDataTable();
            }
            
            internal void InitVars() {
                this.columnPrintOptionGroupID = base.Columns["PrintOptionGroupID"];
                this.columnBindingOptionGroupID = base.Columns["BindingOptionGroupID"];
                this.columnIsAvailable = base.Columns["IsAvailable"];
            }
            
            private void InitClass() {
                this.columnPrintOptionGroupID = new global::System.Data.DataColumn("PrintOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintOptionGroupID);
                this.columnBindingOptionGroupID = new global::System.Data.DataColumn("BindingOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionGroupID);
                this.columnIsAvailable = new global::System.Data.DataColumn("IsAvailable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAvailable);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OptionUsageKey1", new global::System.Data.DataColumn[] {
                                        this.columnPrintOptionGroupID,
                                        this.columnBindingOptionGroupID}, true));
                this.columnPrintOptionGroupID.AllowDBNull = false;
                this.columnBindingOptionGroupID.AllowDBNull = false;
            }
            
            public OptionUsageRow NewOptionUsageRow() {
                return ((OptionUsageRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OptionUsageRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OptionUsageRow);
            }
            
            public void RemoveOptionUsageRow(OptionUsageRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionUsageRow : global::System.Data.DataRow {
            
            private OptionUsageDataTable tableOptionUsage;
            
            internal OptionUsageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOptionUsage = ((OptionUsageDataTable)(this.Table));
            }
            
            public int PrintOptionGroupID {
                get {
                    return ((int)(this[this.tableOptionUsage.PrintOptionGroupIDColumn]));
                }
                set {
                    this[this.tableOptionUsage.PrintOptionGroupIDColumn] = value;
                }
            }
            
            public int BindingOptionGroupID {
                get {
                    return ((int)(this[this.tableOptionUsage.BindingOptionGroupIDColumn]));
                }
                set {
                    this[this.tableOptionUsage.BindingOptionGroupIDColumn] = value;
                }
            }
            
            public bool IsAvailable {
                get {
                    try {
                        return ((bool)(this[this.tableOptionUsage.IsAvailableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsAvailable\' in table \'OptionUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsage.IsAvailableColumn] = value;
                }
            }
            
            public BindingOptionGroupRow BindingOptionGroupRow {
                get {
                    return ((BindingOptionGroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_OptionUsage_BindingOptionGroupID"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_OptionUsage_BindingOptionGroupID"]);
                }
            }
            
            public bool IsIsAvailableNull() {
                return this.IsNull(this.tableOptionUsage.IsAvailableColumn);
            }
            
            public void SetIsAvailableNull() {
                this[this.tableOptionUsage.IsAvailableColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintSidesTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPrintSidesTypeID;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal PrintSidesTypeDataTable() : 
                    base("PrintSidesType") {
                this.InitClass();
            }
            
            internal PrintSidesTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PrintSidesTypeIDColumn {
                get {
                    return this.columnPrintSidesTypeID;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public PrintSidesTypeRow this[int index] {
                get {
                    return ((PrintSidesTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddPrintSidesTypeRow(PrintSidesTypeRow row) {
                this.Rows.Add(row);
            }
            
            public PrintSidesTypeRow FindByPrintSidesTypeID(int PrintSidesTypeID) {
                return ((PrintSidesTypeRow)(this.Rows.Find(new object[] {
                                PrintSidesTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrintSidesTypeDataTable cln = ((PrintSidesTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrintSidesTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnPrintSidesTypeID = base.Columns["PrintSidesTypeID"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnPrintSidesTypeID = new global::System.Data.DataColumn("PrintSidesTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintSidesTypeID);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PrintSidesTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnPrintSidesTypeID}, true));
                this.columnPrintSidesTypeID.AllowDBNull = false;
                this.columnPrintSidesTypeID.Unique = true;
            }
            
            public PrintSidesTypeRow NewPrintSidesTypeRow() {
                return ((PrintSidesTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrintSidesTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrintSidesTypeRow);
            }
            
            public void RemovePrintSidesTypeRow(PrintSidesTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintSidesTypeRow : global::System.Data.DataRow {
            
            private PrintSidesTypeDataTable tablePrintSidesType;
            
            internal PrintSidesTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrintSidesType = ((PrintSidesTypeDataTable)(this.Table));
            }
            
            public int PrintSidesTypeID {
                get {
                    return ((int)(this[this.tablePrintSidesType.PrintSidesTypeIDColumn]));
                }
                set {
                    this[this.tablePrintSidesType.PrintSidesTypeIDColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablePrintSidesType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'PrintSidesType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintSidesType.DescriptionColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperSizeTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPaperSizeID;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal PaperSizeTypeDataTable() : 
                    base("PaperSizeType") {
                this.InitClass();
            }
            
            internal PaperSizeTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public PaperSizeTypeRow this[int index] {
                get {
                    return ((PaperSizeTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddPaperSizeTypeRow(PaperSizeTypeRow row) {
                this.Rows.Add(row);
            }
            
            public PaperSizeTypeRow FindByPaperSizeID(int PaperSizeID) {
                return ((PaperSizeTypeRow)(this.Rows.Find(new object[] {
                                PaperSizeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PaperSizeTypeDataTable cln = ((PaperSizeTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PaperSizeTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnPaperSizeID = base.Columns["PaperSizeID"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnPaperSizeID = new global::System.Data.DataColumn("PaperSizeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperSizeID);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PaperSizeTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnPaperSizeID}, true));
                this.columnPaperSizeID.AllowDBNull = false;
                this.columnPaperSizeID.Unique = true;
            }
            
            public PaperSizeTypeRow NewPaperSizeTypeRow() {
                return ((PaperSizeTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PaperSizeTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PaperSizeTypeRow);
            }
            
            public void RemovePaperSizeTypeRow(PaperSizeTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperSizeTypeRow : global::System.Data.DataRow {
            
            private PaperSizeTypeDataTable tablePaperSizeType;
            
            internal PaperSizeTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePaperSizeType = ((PaperSizeTypeDataTable)(this.Table));
            }
            
            public int PaperSizeID {
                get {
                    return ((int)(this[this.tablePaperSizeType.PaperSizeIDColumn]));
                }
                set {
                    this[this.tablePaperSizeType.PaperSizeIDColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablePaperSizeType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'PaperSizeType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaperSizeType.DescriptionColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPaperTypeID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal PaperTypeDataTable() : 
                    base("PaperType") {
                this.InitClass();
            }
            
            internal PaperTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PaperTypeIDColumn {
                get {
                    return this.columnPaperTypeID;
                }
            }
            
            internal global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public PaperTypeRow this[int index] {
                get {
                    return ((PaperTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddPaperTypeRow(PaperTypeRow row) {
                this.Rows.Add(row);
            }
            
            public PaperTypeRow FindByPaperTypeID(int PaperTypeID) {
                return ((PaperTypeRow)(this.Rows.Find(new object[] {
                                PaperTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PaperTypeDataTable cln = ((PaperTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PaperTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnPaperTypeID = base.Columns["PaperTypeID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnPaperTypeID = new global::System.Data.DataColumn("PaperTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperTypeID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PaperTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnPaperTypeID}, true));
                this.columnPaperTypeID.AllowDBNull = false;
                this.columnPaperTypeID.Unique = true;
            }
            
            public PaperTypeRow NewPaperTypeRow() {
                return ((PaperTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PaperTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PaperTypeRow);
            }
            
            public void RemovePaperTypeRow(PaperTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperTypeRow : global::System.Data.DataRow {
            
            private PaperTypeDataTable tablePaperType;
            
            internal PaperTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePaperType = ((PaperTypeDataTable)(this.Table));
            }
            
            public int PaperTypeID {
                get {
                    return ((int)(this[this.tablePaperType.PaperTypeIDColumn]));
                }
                set {
                    this[this.tablePaperType.PaperTypeIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablePaperType.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'PaperType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaperType.NameColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablePaperType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'PaperType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaperType.DescriptionColumn] = value;
                }
            }
            
            public bool IsDescriptionNull() {
                return this.IsNull(this.tablePaperType.DescriptionColumn);
            }
            
            public void SetDescriptionNull() {
                this[this.tablePaperType.DescriptionColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintColorTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPrintColorTypeID;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal PrintColorTypeDataTable() : 
                    base("PrintColorType") {
                this.InitClass();
            }
            
            internal PrintColorTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PrintColorTypeIDColumn {
                get {
                    return this.columnPrintColorTypeID;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public PrintColorTypeRow this[int index] {
                get {
                    return ((PrintColorTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddPrintColorTypeRow(PrintColorTypeRow row) {
                this.Rows.Add(row);
            }
            
            public PrintColorTypeRow FindByPrintColorTypeID(int PrintColorTypeID) {
                return ((PrintColorTypeRow)(this.Rows.Find(new object[] {
                                PrintColorTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrintColorTypeDataTable cln = ((PrintColorTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrintColorTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnPrintColorTypeID = base.Columns["PrintColorTypeID"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnPrintColorTypeID = new global::System.Data.DataColumn("PrintColorTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintColorTypeID);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PrintColorTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnPrintColorTypeID}, true));
                this.columnPrintColorTypeID.AllowDBNull = false;
                this.columnPrintColorTypeID.Unique = true;
            }
            
            public PrintColorTypeRow NewPrintColorTypeRow() {
                return ((PrintColorTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrintColorTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrintColorTypeRow);
            }
            
            public void RemovePrintColorTypeRow(PrintColorTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintColorTypeRow : global::System.Data.DataRow {
            
            private PrintColorTypeDataTable tablePrintColorType;
            
            internal PrintColorTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrintColorType = ((PrintColorTypeDataTable)(this.Table));
            }
            
            public int PrintColorTypeID {
                get {
                    return ((int)(this[this.tablePrintColorType.PrintColorTypeIDColumn]));
                }
                set {
                    this[this.tablePrintColorType.PrintColorTypeIDColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablePrintColorType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'PrintColorType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintColorType.DescriptionColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBindingTypeID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnGraphicName;
            
            private global::System.Data.DataColumn columnOptionOrdinal;
            
            internal BindingTypeDataTable() : 
                    base("BindingType") {
                this.InitClass();
            }
            
            internal BindingTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn BindingTypeIDColumn {
                get {
                    return this.columnBindingTypeID;
                }
            }
            
            internal global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            internal global::System.Data.DataColumn GraphicNameColumn {
                get {
                    return this.columnGraphicName;
                }
            }
            
            internal global::System.Data.DataColumn OptionOrdinalColumn {
                get {
                    return this.columnOptionOrdinal;
                }
            }
            
            public BindingTypeRow this[int index] {
                get {
                    return ((BindingTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddBindingTypeRow(BindingTypeRow row) {
                this.Rows.Add(row);
            }
            
            public BindingTypeRow FindByBindingTypeID(int BindingTypeID) {
                return ((BindingTypeRow)(this.Rows.Find(new object[] {
                                BindingTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                BindingTypeDataTable cln = ((BindingTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BindingTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnBindingTypeID = base.Columns["BindingTypeID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnGraphicName = base.Columns["GraphicName"];
                this.columnOptionOrdinal = base.Columns["OptionOrdinal"];
            }
            
            private void InitClass() {
                this.columnBindingTypeID = new global::System.Data.DataColumn("BindingTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingTypeID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnGraphicName = new global::System.Data.DataColumn("GraphicName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGraphicName);
                this.columnOptionOrdinal = new global::System.Data.DataColumn("OptionOrdinal", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionOrdinal);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BindingTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnBindingTypeID}, true));
                this.columnBindingTypeID.AllowDBNull = false;
                this.columnBindingTypeID.Unique = true;
            }
            
            public BindingTypeRow NewBindingTypeRow() {
                return ((BindingTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BindingTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BindingTypeRow);
            }
            
            public void RemoveBindingTypeRow(BindingTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingTypeRow : global::System.Data.DataRow {
            
            private BindingTypeDataTable tableBindingType;
            
            internal BindingTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBindingType = ((BindingTypeDataTable)(this.Table));
            }
            
            public int BindingTypeID {
                get {
                    return ((int)(this[this.tableBindingType.BindingTypeIDColumn]));
                }
                set {
                    this[this.tableBindingType.BindingTypeIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableBindingType.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'BindingType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingType.NameColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableBindingType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'BindingType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingType.DescriptionColumn] = value;
                }
            }
            
            public string GraphicName {
                get {
                    try {
                        return ((string)(this[this.tableBindingType.GraphicNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GraphicName\' in table \'BindingType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingType.GraphicNameColumn] = value;
                }
            }
            
            public int OptionOrdinal {
                get {
                    try {
                        return ((int)(this[this.tableBindingType.OptionOrdinalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OptionOrdinal\' in table \'BindingType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingType.OptionOrdinalColumn] = value;
                }
            }
            
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableBindingType.DescriptionColumn);
            }
            
            public void SetDescriptionNull() {
                this[this.tableBindingType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsGraphicNameNull() {
                return this.IsNull(this.tableBindingType.GraphicNameColumn);
            }
            
            public void SetGraphicNameNull() {
                this[this.tableBindingType.GraphicNameColumn] = global::System.Convert.DBNull;
            }
            
            public BindingOptionRow[] GetBindingOptionRows() {
                return ((BindingOptionRow[])(base.GetChildRows(this.Table.ChildRelations["FK_BindingOption_BindingTypeID"])));
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBindingOptionID;
            
            private global::System.Data.DataColumn columnBindingTypeID;
            
            private global::System.Data.DataColumn columnCoverTypeID;
            
            private global::System.Data.DataColumn columnCoverColorID;
            
            private global::System.Data.DataColumn columnMinSheetCount;
            
            private global::System.Data.DataColumn columnMaxSheetCount;
            
            private global::System.Data.DataColumn columnBindingSKU;
            
            private global::System.Data.DataColumn columnColorPrinting;
            
            internal BindingOptionDataTable() : 
                    base("BindingOption") {
                this.InitClass();
            }
            
            internal BindingOptionDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn BindingOptionIDColumn {
                get {
                    return this.columnBindingOptionID;
                }
            }
            
            internal global::System.Data.DataColumn BindingTypeIDColumn {
                get {
                    return this.columnBindingTypeID;
                }
            }
            
            internal global::System.Data.DataColumn CoverTypeIDColumn {
                get {
                    return this.columnCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn CoverColorIDColumn {
                get {
                    return this.columnCoverColorID;
                }
            }
            
            internal global::System.Data.DataColumn MinSheetCountColumn {
                get {
                    return this.columnMinSheetCount;
                }
            }
            
            internal global::System.Data.DataColumn MaxSheetCountColumn {
                get {
                    return this.columnMaxSheetCount;
                }
            }
            
            internal global::System.Data.DataColumn BindingSKUColumn {
                get {
                    return this.columnBindingSKU;
                }
            }
            
            internal global::System.Data.DataColumn ColorPrintingColumn {
                get {
                    return this.columnColorPrinting;
                }
            }
            
            public BindingOptionRow this[int index] {
                get {
                    return ((BindingOptionRow)(this.Rows[index]));
                }
            }
            
            public void AddBindingOptionRow(BindingOptionRow row) {
                this.Rows.Add(row);
            }
            
            public BindingOptionRow FindByBindingOptionID(int BindingOptionID) {
                return ((BindingOptionRow)(this.Rows.Find(new object[] {
                                BindingOptionID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                BindingOptionDataTable cln = ((BindingOptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BindingOptionDataTable();
            }
            
            internal void InitVars() {
                this.columnBindingOptionID = base.Columns["BindingOptionID"];
                this.columnBindingTypeID = base.Columns["BindingTypeID"];
                this.columnCoverTypeID = base.Columns["CoverTypeID"];
                this.columnCoverColorID = base.Columns["CoverColorID"];
                this.columnMinSheetCount = base.Columns["MinSheetCount"];
                this.columnMaxSheetCount = base.Columns["MaxSheetCount"];
                this.columnBindingSKU = base.Columns["BindingSKU"];
                this.columnColorPrinting = base.Columns["ColorPrinting"];
            }
            
            private void InitClass() {
                this.columnBindingOptionID = new global::System.Data.DataColumn("BindingOptionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionID);
                this.columnBindingTypeID = new global::System.Data.DataColumn("BindingTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingTypeID);
                this.columnCoverTypeID = new global::System.Data.DataColumn("CoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID);
                this.columnCoverColorID = new global::System.Data.DataColumn("CoverColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverColorID);
                this.columnMinSheetCount = new global::System.Data.DataColumn("MinSheetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinSheetCount);
                this.columnMaxSheetCount = new global::System.Data.DataColumn("MaxSheetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxSheetCount);
                this.columnBindingSKU = new global::System.Data.DataColumn("BindingSKU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingSKU);
                this.columnColorPrinting = new global::System.Data.DataColumn("ColorPrinting", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorPrinting);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BindingOptionKey1", new global::System.Data.DataColumn[] {
                                        this.columnBindingOptionID}, true));
                this.columnBindingOptionID.AllowDBNull = false;
                this.columnBindingOptionID.Unique = true;
            }
            
            public BindingOptionRow NewBindingOptionRow() {
                return ((BindingOptionRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BindingOptionRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BindingOptionRow);
            }
            
            public void RemoveBindingOptionRow(BindingOptionRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionRow : global::System.Data.DataRow {
            
            private BindingOptionDataTable tableBindingOption;
            
            internal BindingOptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBindingOption = ((BindingOptionDataTable)(this.Table));
            }
            
            public int BindingOptionID {
                get {
                    return ((int)(this[this.tableBindingOption.BindingOptionIDColumn]));
                }
                set {
                    this[this.tableBindingOption.BindingOptionIDColumn] = value;
                }
            }
            
            public int BindingTypeID {
                get {
                    try {
                        return ((int)(this[this.tableBindingOption.BindingTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BindingTypeID\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.BindingTypeIDColumn] = value;
                }
            }
            
            public int CoverTypeID {
                get {
                    try {
                        return ((int)(this[this.tableBindingOption.CoverTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoverTypeID\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.CoverTypeIDColumn] = value;
                }
            }
            
            public int CoverColorID {
                get {
                    try {
                        return ((int)(this[this.tableBindingOption.CoverColorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoverColorID\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.CoverColorIDColumn] = value;
                }
            }
            
            public int MinSheetCount {
                get {
                    try {
                        return ((int)(this[this.tableBindingOption.MinSheetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinSheetCount\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.MinSheetCountColumn] = value;
                }
            }
            
            public int MaxSheetCount {
                get {
                    try {
                        return ((int)(this[this.tableBindingOption.MaxSheetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxSheetCount\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.MaxSheetCountColumn] = value;
                }
            }
            
            public string BindingSKU {
                get {
                    try {
                        return ((string)(this[this.tableBindingOption.BindingSKUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BindingSKU\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.BindingSKUColumn] = value;
                }
            }
            
            public bool ColorPrinting {
                get {
                    try {
                        return ((bool)(this[this.tableBindingOption.ColorPrintingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColorPrinting\' in table \'BindingOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBindingOption.ColorPrintingColumn] = value;
                }
            }
            
            public BindingTypeRow BindingTypeRow {
                get {
                    return ((BindingTypeRow)(this.GetParentRow(this.Table.ParentRelations["FK_BindingOption_BindingTypeID"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_BindingOption_BindingTypeID"]);
                }
            }
            
            public CoverColorOptionRow CoverColorOptionRow {
                get {
                    return ((CoverColorOptionRow)(this.GetParentRow(this.Table.ParentRelations["FK_BindingOption_CoverColorID"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_BindingOption_CoverColorID"]);
                }
            }
            
            public bool IsCoverTypeIDNull() {
                return this.IsNull(this.tableBindingOption.CoverTypeIDColumn);
            }
            
            public void SetCoverTypeIDNull() {
                this[this.tableBindingOption.CoverTypeIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCoverColorIDNull() {
                return this.IsNull(this.tableBindingOption.CoverColorIDColumn);
            }
            
            public void SetCoverColorIDNull() {
                this[this.tableBindingOption.CoverColorIDColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsMinSheetCountNull() {
                return this.IsNull(this.tableBindingOption.MinSheetCountColumn);
            }
            
            public void SetMinSheetCountNull() {
                this[this.tableBindingOption.MinSheetCountColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsMaxSheetCountNull() {
                return this.IsNull(this.tableBindingOption.MaxSheetCountColumn);
            }
            
            public void SetMaxSheetCountNull() {
                this[this.tableBindingOption.MaxSheetCountColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintOptionGroupDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPrintOptionGroupID;
            
            private global::System.Data.DataColumn columnPrintColorTypeID;
            
            private global::System.Data.DataColumn columnPrintSidesTypeID;
            
            private global::System.Data.DataColumn columnPaperSizeID;
            
            private global::System.Data.DataColumn columnPaperTypeID;
            
            private global::System.Data.DataColumn columnPaperColorID;
            
            private global::System.Data.DataColumn columnPrintingSKU;
            
            private global::System.Data.DataColumn columnDrillingFlag;
            
            private global::System.Data.DataColumn columnPaperCode;
            
            internal PrintOptionGroupDataTable() : 
                    base("PrintOptionGroup") {
                this.InitClass();
            }
            
            internal PrintOptionGroupDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PrintOptionGroupIDColumn {
                get {
                    return this.columnPrintOptionGroupID;
                }
            }
            
            internal global::System.Data.DataColumn PrintColorTypeIDColumn {
                get {
                    return this.columnPrintColorTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PrintSidesTypeIDColumn {
                get {
                    return this.columnPrintSidesTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperSizeIDColumn {
                get {
                    return this.columnPaperSizeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperTypeIDColumn {
                get {
                    return this.columnPaperTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperColorIDColumn {
                get {
                    return this.columnPaperColorID;
                }
            }
            
            internal global::System.Data.DataColumn PrintingSKUColumn {
                get {
                    return this.columnPrintingSKU;
                }
            }
            
            internal global::System.Data.DataColumn DrillingFlagColumn {
                get {
                    return this.columnDrillingFlag;
                }
            }
            
            internal global::System.Data.DataColumn PaperCodeColumn {
                get {
                    return this.columnPaperCode;
                }
            }
            
            public PrintOptionGroupRow this[int index] {
                get {
                    return ((PrintOptionGroupRow)(this.Rows[index]));
                }
            }
            
            public void AddPrintOptionGroupRow(PrintOptionGroupRow row) {
                this.Rows.Add(row);
            }
            
            public PrintOptionGroupRow FindByPrintOptionGroupID(int PrintOptionGroupID) {
                return ((PrintOptionGroupRow)(this.Rows.Find(new object[] {
                                PrintOptionGroupID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PrintOptionGroupDataTable cln = ((PrintOptionGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PrintOptionGroupDataTable();
            }
            
            internal void InitVars() {
                this.columnPrintOptionGroupID = base.Columns["PrintOptionGroupID"];
                this.columnPrintColorTypeID = base.Columns["PrintColorTypeID"];
                this.columnPrintSidesTypeID = base.Columns["PrintSidesTypeID"];
                this.columnPaperSizeID = base.Columns["PaperSizeID"];
                this.columnPaperTypeID = base.Columns["PaperTypeID"];
                this.columnPaperColorID = base.Columns["PaperColorID"];
                this.columnPrintingSKU = base.Columns["PrintingSKU"];
                this.columnDrillingFlag = base.Columns["DrillingFlag"];
                this.columnPaperCode = base.Columns["PaperCode"];
            }
            
            private void InitClass() {
                this.columnPrintOptionGroupID = new global::System.Data.DataColumn("PrintOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintOptionGroupID);
                this.columnPrintColorTypeID = new global::System.Data.DataColumn("PrintColorTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintColorTypeID);
                this.columnPrintSidesTypeID = new global::System.Data.DataColumn("PrintSidesTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintSidesTypeID);
                this.columnPaperSizeID = new global::System.Data.DataColumn("PaperSizeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperSizeID);
                this.columnPaperTypeID = new global::System.Data.DataColumn("PaperTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperTypeID);
                this.columnPaperColorID = new global::System.Data.DataColumn("PaperColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperColorID);
                this.columnPrintingSKU = new global::System.Data.DataColumn("PrintingSKU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintingSKU);
                this.columnDrillingFlag = new global::System.Data.DataColumn("DrillingFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrillingFlag);
                this.columnPaperCode = new global::System.Data.DataColumn("PaperCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PrintOptionGroupKey1", new global::System.Data.DataColumn[] {
                                        this.columnPrintOptionGroupID}, true));
                this.columnPrintOptionGroupID.AllowDBNull = false;
                this.columnPrintOptionGroupID.Unique = true;
            }
            
            public PrintOptionGroupRow NewPrintOptionGroupRow() {
                return ((PrintOptionGroupRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PrintOptionGroupRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PrintOptionGroupRow);
            }
            
            public void RemovePrintOptionGroupRow(PrintOptionGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PrintOptionGroupRow : global::System.Data.DataRow {
            
            private PrintOptionGroupDataTable tablePrintOptionGroup;
            
            internal PrintOptionGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePrintOptionGroup = ((PrintOptionGroupDataTable)(this.Table));
            }
            
            public int PrintOptionGroupID {
                get {
                    return ((int)(this[this.tablePrintOptionGroup.PrintOptionGroupIDColumn]));
                }
                set {
                    this[this.tablePrintOptionGroup.PrintOptionGroupIDColumn] = value;
                }
            }
            
            public int PrintColorTypeID {
                get {
                    try {
                        return ((int)(this[this.tablePrintOptionGroup.PrintColorTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintColorTypeID\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PrintColorTypeIDColumn] = value;
                }
            }
            
            public int PrintSidesTypeID {
                get {
                    try {
                        return ((int)(this[this.tablePrintOptionGroup.PrintSidesTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintSidesTypeID\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PrintSidesTypeIDColumn] = value;
                }
            }
            
            public int PaperSizeID {
                get {
                    try {
                        return ((int)(this[this.tablePrintOptionGroup.PaperSizeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperSizeID\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PaperSizeIDColumn] = value;
                }
            }
            
            public int PaperTypeID {
                get {
                    try {
                        return ((int)(this[this.tablePrintOptionGroup.PaperTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperTypeID\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PaperTypeIDColumn] = value;
                }
            }
            
            public int PaperColorID {
                get {
                    try {
                        return ((int)(this[this.tablePrintOptionGroup.PaperColorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperColorID\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PaperColorIDColumn] = value;
                }
            }
            
            public string PrintingSKU {
                get {
                    try {
                        return ((string)(this[this.tablePrintOptionGroup.PrintingSKUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintingSKU\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PrintingSKUColumn] = value;
                }
            }
            
            public bool DrillingFlag {
                get {
                    try {
                        return ((bool)(this[this.tablePrintOptionGroup.DrillingFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DrillingFlag\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.DrillingFlagColumn] = value;
                }
            }
            
            public string PaperCode {
                get {
                    try {
                        return ((string)(this[this.tablePrintOptionGroup.PaperCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperCode\' in table \'PrintOptionGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePrintOptionGroup.PaperCodeColumn] = value;
                }
            }
            
            public bool IsDrillingFlagNull() {
                return this.IsNull(this.tablePrintOptionGroup.DrillingFlagColumn);
            }
            
            public void SetDrillingFlagNull() {
                this[this.tablePrintOptionGroup.DrillingFlagColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionGroupDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBindingOptionGroupID;
            
            internal BindingOptionGroupDataTable() : 
                    base("BindingOptionGroup") {
                this.InitClass();
            }
            
            internal BindingOptionGroupDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn BindingOptionGroupIDColumn {
                get {
                    return this.columnBindingOptionGroupID;
                }
            }
            
            public BindingOptionGroupRow this[int index] {
                get {
                    return ((BindingOptionGroupRow)(this.Rows[index]));
                }
            }
            
            public void AddBindingOptionGroupRow(BindingOptionGroupRow row) {
                this.Rows.Add(row);
            }
            
            public BindingOptionGroupRow FindByBindingOptionGroupID(int BindingOptionGroupID) {
                return ((BindingOptionGroupRow)(this.Rows.Find(new object[] {
                                BindingOptionGroupID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                BindingOptionGroupDataTable cln = ((BindingOptionGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BindingOptionGroupDataTable();
            }
            
            internal void InitVars() {
                this.columnBindingOptionGroupID = base.Columns["BindingOptionGroupID"];
            }
            
            private void InitClass() {
                this.columnBindingOptionGroupID = new global::System.Data.DataColumn("BindingOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionGroupID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BindingOptionGroupKey1", new global::System.Data.DataColumn[] {
                                        this.columnBindingOptionGroupID}, true));
                this.columnBindingOptionGroupID.AllowDBNull = false;
                this.columnBindingOptionGroupID.Unique = true;
            }
            
            public BindingOptionGroupRow NewBindingOptionGroupRow() {
                return ((BindingOptionGroupRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BindingOptionGroupRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BindingOptionGroupRow);
            }
            
            public void RemoveBindingOptionGroupRow(BindingOptionGroupRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionGroupRow : global::System.Data.DataRow {
            
            private BindingOptionGroupDataTable tableBindingOptionGroup;
            
            internal BindingOptionGroupRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBindingOptionGroup = ((BindingOptionGroupDataTable)(this.Table));
            }
            
            public int BindingOptionGroupID {
                get {
                    return ((int)(this[this.tableBindingOptionGroup.BindingOptionGroupIDColumn]));
                }
                set {
                    this[this.tableBindingOptionGroup.BindingOptionGroupIDColumn] = value;
                }
            }
            
            public BindingOptionGroupMapRow[] GetBindingOptionGroupMapRows() {
                return ((BindingOptionGroupMapRow[])(base.GetChildRows(this.Table.ChildRelations["FK_BindingOptGrpMap_BindingOptGrp"])));
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionGroupMapDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnBindingOptionGroupID;
            
            private global::System.Data.DataColumn columnBindingOptionID;
            
            internal BindingOptionGroupMapDataTable() : 
                    base("BindingOptionGroupMap") {
                this.InitClass();
            }
            
            internal BindingOptionGroupMapDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn BindingOptionGroupIDColumn {
                get {
                    return this.columnBindingOptionGroupID;
                }
            }
            
            internal global::System.Data.DataColumn BindingOptionIDColumn {
                get {
                    return this.columnBindingOptionID;
                }
            }
            
            public BindingOptionGroupMapRow this[int index] {
                get {
                    return ((BindingOptionGroupMapRow)(this.Rows[index]));
                }
            }
            
            public void AddBindingOptionGroupMapRow(BindingOptionGroupMapRow row) {
                this.Rows.Add(row);
            }
            
            public BindingOptionGroupMapRow FindByBindingOptionGroupIDBindingOptionID(int BindingOptionGroupID, int BindingOptionID) {
                return ((BindingOptionGroupMapRow)(this.Rows.Find(new object[] {
                                BindingOptionGroupID,
                                BindingOptionID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                BindingOptionGroupMapDataTable cln = ((BindingOptionGroupMapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new BindingOptionGroupMapDataTable();
            }
            
            internal void InitVars() {
                this.columnBindingOptionGroupID = base.Columns["BindingOptionGroupID"];
                this.columnBindingOptionID = base.Columns["BindingOptionID"];
            }
            
            private void InitClass() {
                this.columnBindingOptionGroupID = new global::System.Data.DataColumn("BindingOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionGroupID);
                this.columnBindingOptionID = new global::System.Data.DataColumn("BindingOptionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BindingOptionGroupMapKey1", new global::System.Data.DataColumn[] {
                                        this.columnBindingOptionGroupID,
                                        this.columnBindingOptionID}, true));
                this.columnBindingOptionGroupID.AllowDBNull = false;
                this.columnBindingOptionID.AllowDBNull = false;
            }
            
            public BindingOptionGroupMapRow NewBindingOptionGroupMapRow() {
                return ((BindingOptionGroupMapRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BindingOptionGroupMapRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(BindingOptionGroupMapRow);
            }
            
            public void RemoveBindingOptionGroupMapRow(BindingOptionGroupMapRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class BindingOptionGroupMapRow : global::System.Data.DataRow {
            
            private BindingOptionGroupMapDataTable tableBindingOptionGroupMap;
            
            internal BindingOptionGroupMapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBindingOptionGroupMap = ((BindingOptionGroupMapDataTable)(this.Table));
            }
            
            public int BindingOptionGroupID {
                get {
                    return ((int)(this[this.tableBindingOptionGroupMap.BindingOptionGroupIDColumn]));
                }
                set {
                    this[this.tableBindingOptionGroupMap.BindingOptionGroupIDColumn] = value;
                }
            }
            
            public int BindingOptionID {
                get {
                    return ((int)(this[this.tableBindingOptionGroupMap.BindingOptionIDColumn]));
                }
                set {
                    this[this.tableBindingOptionGroupMap.BindingOptionIDColumn] = value;
                }
            }
            
            public BindingOptionRow BindingOptionRow {
                get {
                    return ((BindingOptionRow)(this.GetParentRow(this.Table.ParentRelations["FK_BindingOptionGroupMap_BindingSKU"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_BindingOptionGroupMap_BindingSKU"]);
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionUsageDenormDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPrintOptionGroupID;
            
            private global::System.Data.DataColumn columnBindingOptionID;
            
            private global::System.Data.DataColumn columnIsAvailable;
            
            private global::System.Data.DataColumn columnPrintColorTypeID;
            
            private global::System.Data.DataColumn columnPrintSidesTypeID;
            
            private global::System.Data.DataColumn columnPaperSizeID;
            
            private global::System.Data.DataColumn columnPaperTypeID;
            
            private global::System.Data.DataColumn columnPaperColorID;
            
            private global::System.Data.DataColumn columnBindingTypeID;
            
            private global::System.Data.DataColumn columnCoverTypeID;
            
            private global::System.Data.DataColumn columnMinSheetCount;
            
            private global::System.Data.DataColumn columnMaxSheetCount;
            
            private global::System.Data.DataColumn columnPrintingSKU;
            
            private global::System.Data.DataColumn columnDrillingFlag;
            
            private global::System.Data.DataColumn columnPaperCode;
            
            internal OptionUsageDenormDataTable() : 
                    base("OptionUsageDenorm") {
                this.InitClass();
            }
            
            internal OptionUsageDenormDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PrintOptionGroupIDColumn {
                get {
                    return this.columnPrintOptionGroupID;
                }
            }
            
            internal global::System.Data.DataColumn BindingOptionIDColumn {
                get {
                    return this.columnBindingOptionID;
                }
            }
            
            internal global::System.Data.DataColumn IsAvailableColumn {
                get {
                    return this.columnIsAvailable;
                }
            }
            
            internal global::System.Data.DataColumn PrintColorTypeIDColumn {
                get {
                    return this.columnPrintColorTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PrintSidesTypeIDColumn {
                get {
                    return this.columnPrintSidesTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperSizeIDColumn {
                get {
                    return this.columnPaperSizeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperTypeIDColumn {
                get {
                    return this.columnPaperTypeID;
                }
            }
            
            internal global::System.Data.DataColumn PaperColorIDColumn {
                get {
                    return this.columnPaperColorID;
                }
            }
            
            internal global::System.Data.DataColumn BindingTypeIDColumn {
                get {
                    return this.columnBindingTypeID;
                }
            }
            
            internal global::System.Data.DataColumn CoverTypeIDColumn {
                get {
                    return this.columnCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn MinSheetCountColumn {
                get {
                    return this.columnMinSheetCount;
                }
            }
            
            internal global::System.Data.DataColumn MaxSheetCountColumn {
                get {
                    return this.columnMaxSheetCount;
                }
            }
            
            internal global::System.Data.DataColumn PrintingSKUColumn {
                get {
                    return this.columnPrintingSKU;
                }
            }
            
            internal global::System.Data.DataColumn DrillingFlagColumn {
                get {
                    return this.columnDrillingFlag;
                }
            }
            
            internal global::System.Data.DataColumn PaperCodeColumn {
                get {
                    return this.columnPaperCode;
                }
            }
            
            public OptionUsageDenormRow this[int index] {
                get {
                    return ((OptionUsageDenormRow)(this.Rows[index]));
                }
            }
            
            public void AddOptionUsageDenormRow(OptionUsageDenormRow row) {
                this.Rows.Add(row);
            }
            
            public OptionUsageDenormRow AddOptionUsageDenormRow(PrintOptionGroupRow parentPrintOptionGroupRowByFK_OptionUsageDenorm_PrintingSKU, BindingOptionRow parentBindingOptionRowByFK_OptionUsageDenorm_BindingOption, bool IsAvailable, int PrintColorTypeID, int PrintSidesTypeID, int PaperSizeID, int PaperTypeID, int PaperColorID, int BindingTypeID, int CoverTypeID, int MinSheetCount, int MaxSheetCount, string PrintingSKU, bool DrillingFlag, string PaperCode) {
                OptionUsageDenormRow rowOptionUsageDenormRow = ((OptionUsageDenormRow)(this.NewRow()));
                rowOptionUsageDenormRow.ItemArray = new object[] {
                        parentPrintOptionGroupRowByFK_OptionUsageDenorm_PrintingSKU[0],
                        parentBindingOptionRowByFK_OptionUsageDenorm_BindingOption[0],
                        IsAvailable,
                        PrintColorTypeID,
                        PrintSidesTypeID,
                        PaperSizeID,
                        PaperTypeID,
                        PaperColorID,
                        BindingTypeID,
                        CoverTypeID,
                        MinSheetCount,
                        MaxSheetCount,
                        PrintingSKU,
                        DrillingFlag,
                        PaperCode};
                this.Rows.Add(rowOptionUsageDenormRow);
                return rowOptionUsageDenormRow;
            }
            
            public OptionUsageDenormRow FindByPrintOptionGroupIDBindingOptionID(int PrintOptionGroupID, int BindingOptionID) {
                return ((OptionUsageDenormRow)(this.Rows.Find(new object[] {
                                PrintOptionGroupID,
                                BindingOptionID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                OptionUsageDenormDataTable cln = ((OptionUsageDenormDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new OptionUsageDenormDataTable();
            }
            
            internal void InitVars() {
                this.columnPrintOptionGroupID = base.Columns["PrintOptionGroupID"];
                this.columnBindingOptionID = base.Columns["BindingOptionID"];
                this.columnIsAvailable = base.Columns["IsAvailable"];
                this.columnPrintColorTypeID = base.Columns["PrintColorTypeID"];
                this.columnPrintSidesTypeID = base.Columns["PrintSidesTypeID"];
                this.columnPaperSizeID = base.Columns["PaperSizeID"];
                this.columnPaperTypeID = base.Columns["PaperTypeID"];
                this.columnPaperColorID = base.Columns["PaperColorID"];
                this.columnBindingTypeID = base.Columns["BindingTypeID"];
                this.columnCoverTypeID = base.Columns["CoverTypeID"];
                this.columnMinSheetCount = base.Columns["MinSheetCount"];
                this.columnMaxSheetCount = base.Columns["MaxSheetCount"];
                this.columnPrintingSKU = base.Columns["PrintingSKU"];
                this.columnDrillingFlag = base.Columns["DrillingFlag"];
                this.columnPaperCode = base.Columns["PaperCode"];
            }
            
            private void InitClass() {
                this.columnPrintOptionGroupID = new global::System.Data.DataColumn("PrintOptionGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintOptionGroupID);
                this.columnBindingOptionID = new global::System.Data.DataColumn("BindingOptionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingOptionID);
                this.columnIsAvailable = new global::System.Data.DataColumn("IsAvailable", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAvailable);
                this.columnPrintColorTypeID = new global::System.Data.DataColumn("PrintColorTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintColorTypeID);
                this.columnPrintSidesTypeID = new global::System.Data.DataColumn("PrintSidesTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintSidesTypeID);
                this.columnPaperSizeID = new global::System.Data.DataColumn("PaperSizeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperSizeID);
                this.columnPaperTypeID = new global::System.Data.DataColumn("PaperTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperTypeID);
                this.columnPaperColorID = new global::System.Data.DataColumn("PaperColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperColorID);
                this.columnBindingTypeID = new global::System.Data.DataColumn("BindingTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBindingTypeID);
                this.columnCoverTypeID = new global::System.Data.DataColumn("CoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID);
                this.columnMinSheetCount = new global::System.Data.DataColumn("MinSheetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinSheetCount);
                this.columnMaxSheetCount = new global::System.Data.DataColumn("MaxSheetCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxSheetCount);
                this.columnPrintingSKU = new global::System.Data.DataColumn("PrintingSKU", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrintingSKU);
                this.columnDrillingFlag = new global::System.Data.DataColumn("DrillingFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrillingFlag);
                this.columnPaperCode = new global::System.Data.DataColumn("PaperCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OptionUsageDenormKey1", new global::System.Data.DataColumn[] {
                                        this.columnPrintOptionGroupID,
                                        this.columnBindingOptionID}, true));
                this.columnPrintOptionGroupID.AllowDBNull = false;
                this.columnBindingOptionID.AllowDBNull = false;
            }
            
            public OptionUsageDenormRow NewOptionUsageDenormRow() {
                return ((OptionUsageDenormRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OptionUsageDenormRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OptionUsageDenormRow);
            }
            
            public void RemoveOptionUsageDenormRow(OptionUsageDenormRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class OptionUsageDenormRow : global::System.Data.DataRow {
            
            private OptionUsageDenormDataTable tableOptionUsageDenorm;
            
            internal OptionUsageDenormRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOptionUsageDenorm = ((OptionUsageDenormDataTable)(this.Table));
            }
            
            public int PrintOptionGroupID {
                get {
                    return ((int)(this[this.tableOptionUsageDenorm.PrintOptionGroupIDColumn]));
                }
                set {
                    this[this.tableOptionUsageDenorm.PrintOptionGroupIDColumn] = value;
                }
            }
            
            public int BindingOptionID {
                get {
                    return ((int)(this[this.tableOptionUsageDenorm.BindingOptionIDColumn]));
                }
                set {
                    this[this.tableOptionUsageDenorm.BindingOptionIDColumn] = value;
                }
            }
            
            public bool IsAvailable {
                get {
                    try {
                        return ((bool)(this[this.tableOptionUsageDenorm.IsAvailableColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsAvailable\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.IsAvailableColumn] = value;
                }
            }
            
            public int PrintColorTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.PrintColorTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintColorTypeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PrintColorTypeIDColumn] = value;
                }
            }
            
            public int PrintSidesTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.PrintSidesTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintSidesTypeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PrintSidesTypeIDColumn] = value;
                }
            }
            
            public int PaperSizeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.PaperSizeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperSizeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PaperSizeIDColumn] = value;
                }
            }
            
            public int PaperTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.PaperTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperTypeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PaperTypeIDColumn] = value;
                }
            }
            
            public int PaperColorID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.PaperColorIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperColorID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PaperColorIDColumn] = value;
                }
            }
            
            public int BindingTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.BindingTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BindingTypeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.BindingTypeIDColumn] = value;
                }
            }
            
            public int CoverTypeID {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.CoverTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoverTypeID\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.CoverTypeIDColumn] = value;
                }
            }
            
            public int MinSheetCount {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.MinSheetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinSheetCount\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.MinSheetCountColumn] = value;
                }
            }
            
            public int MaxSheetCount {
                get {
                    try {
                        return ((int)(this[this.tableOptionUsageDenorm.MaxSheetCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxSheetCount\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.MaxSheetCountColumn] = value;
                }
            }
            
            public string PrintingSKU {
                get {
                    try {
                        return ((string)(this[this.tableOptionUsageDenorm.PrintingSKUColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PrintingSKU\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PrintingSKUColumn] = value;
                }
            }
            
            public bool DrillingFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOptionUsageDenorm.DrillingFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DrillingFlag\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.DrillingFlagColumn] = value;
                }
            }
            
            public string PaperCode {
                get {
                    try {
                        return ((string)(this[this.tableOptionUsageDenorm.PaperCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PaperCode\' in table \'OptionUsageDenorm\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOptionUsageDenorm.PaperCodeColumn] = value;
                }
            }
            
            public PrintOptionGroupRow PrintOptionGroupRow {
                get {
                    return ((PrintOptionGroupRow)(this.GetParentRow(this.Table.ParentRelations["FK_OptionUsageDenorm_PrintingSKU"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_OptionUsageDenorm_PrintingSKU"]);
                }
            }
            
            public BindingOptionRow BindingOptionRow {
                get {
                    return ((BindingOptionRow)(this.GetParentRow(this.Table.ParentRelations["FK_OptionUsageDenorm_BindingOption"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_OptionUsageDenorm_BindingOption"]);
                }
            }
            
            public bool IsIsAvailableNull() {
                return this.IsNull(this.tableOptionUsageDenorm.IsAvailableColumn);
            }
            
            public void SetIsAvailableNull() {
                this[this.tableOptionUsageDenorm.IsAvailableColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideCoverTypeUsageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverSideID;
            
            private global::System.Data.DataColumn columnCoverTypeID;
            
            internal CoverSideCoverTypeUsageDataTable() : 
                    base("CoverSideCoverTypeUsage") {
                this.InitClass();
            }
            
            internal CoverSideCoverTypeUsageDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverSideIDColumn {
                get {
                    return this.columnCoverSideID;
                }
            }
            
            internal global::System.Data.DataColumn CoverTypeIDColumn {
                get {
                    return this.columnCoverTypeID;
                }
            }
            
            public CoverSideCoverTypeUsageRow this[int index] {
                get {
                    return ((CoverSideCoverTypeUsageRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverSideCoverTypeUsageRow(CoverSideCoverTypeUsageRow row) {
                this.Rows.Add(row);
            }
            
            public CoverSideCoverTypeUsageRow FindByCoverSideIDCoverTypeID(int CoverSideID, int CoverTypeID) {
                return ((CoverSideCoverTypeUsageRow)(this.Rows.Find(new object[] {
                                CoverSideID,
                                CoverTypeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverSideCoverTypeUsageDataTable cln = ((CoverSideCoverTypeUsageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverSideCoverTypeUsageDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverSideID = base.Columns["CoverSideID"];
                this.columnCoverTypeID = base.Columns["CoverTypeID"];
            }
            
            private void InitClass() {
                this.columnCoverSideID = new global::System.Data.DataColumn("CoverSideID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverSideID);
                this.columnCoverTypeID = new global::System.Data.DataColumn("CoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverSideCoverTypeUsageKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverSideID,
                                        this.columnCoverTypeID}, true));
                this.columnCoverSideID.AllowDBNull = false;
                this.columnCoverTypeID.AllowDBNull = false;
            }
            
            public CoverSideCoverTypeUsageRow NewCoverSideCoverTypeUsageRow() {
                return ((CoverSideCoverTypeUsageRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverSideCoverTypeUsageRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverSideCoverTypeUsageRow);
            }
            
            public void RemoveCoverSideCoverTypeUsageRow(CoverSideCoverTypeUsageRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideCoverTypeUsageRow : global::System.Data.DataRow {
            
            private CoverSideCoverTypeUsageDataTable tableCoverSideCoverTypeUsage;
            
            internal CoverSideCoverTypeUsageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverSideCoverTypeUsage = ((CoverSideCoverTypeUsageDataTable)(this.Table));
            }
            
            public int CoverSideID {
                get {
                    return ((int)(this[this.tableCoverSideCoverTypeUsage.CoverSideIDColumn]));
                }
                set {
                    this[this.tableCoverSideCoverTypeUsage.CoverSideIDColumn] = value;
                }
            }
            
            public int CoverTypeID {
                get {
                    return ((int)(this[this.tableCoverSideCoverTypeUsage.CoverTypeIDColumn]));
                }
                set {
                    this[this.tableCoverSideCoverTypeUsage.CoverTypeIDColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverColorOptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverColorID;
            
            private global::System.Data.DataColumn columnColorName;
            
            private global::System.Data.DataColumn columnTechnicalName;
            
            internal CoverColorOptionDataTable() : 
                    base("CoverColorOption") {
                this.InitClass();
            }
            
            internal CoverColorOptionDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverColorIDColumn {
                get {
                    return this.columnCoverColorID;
                }
            }
            
            internal global::System.Data.DataColumn ColorNameColumn {
                get {
                    return this.columnColorName;
                }
            }
            
            internal global::System.Data.DataColumn TechnicalNameColumn {
                get {
                    return this.columnTechnicalName;
                }
            }
            
            public CoverColorOptionRow this[int index] {
                get {
                    return ((CoverColorOptionRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverColorOptionRow(CoverColorOptionRow row) {
                this.Rows.Add(row);
            }
            
            public CoverColorOptionRow FindByCoverColorID(int CoverColorID) {
                return ((CoverColorOptionRow)(this.Rows.Find(new object[] {
                                CoverColorID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverColorOptionDataTable cln = ((CoverColorOptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverColorOptionDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverColorID = base.Columns["CoverColorID"];
                this.columnColorName = base.Columns["ColorName"];
                this.columnTechnicalName = base.Columns["TechnicalName"];
            }
            
            private void InitClass() {
                this.columnCoverColorID = new global::System.Data.DataColumn("CoverColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverColorID);
                this.columnColorName = new global::System.Data.DataColumn("ColorName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColorName);
                this.columnTechnicalName = new global::System.Data.DataColumn("TechnicalName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechnicalName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverColorOptionKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverColorID}, true));
                this.columnCoverColorID.AllowDBNull = false;
                this.columnCoverColorID.Unique = true;
            }
            
            public CoverColorOptionRow NewCoverColorOptionRow() {
                return ((CoverColorOptionRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverColorOptionRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverColorOptionRow);
            }
            
            public void RemoveCoverColorOptionRow(CoverColorOptionRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverColorOptionRow : global::System.Data.DataRow {
            
            private CoverColorOptionDataTable tableCoverColorOption;
            
            internal CoverColorOptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverColorOption = ((CoverColorOptionDataTable)(this.Table));
            }
            
            public int CoverColorID {
                get {
                    return ((int)(this[this.tableCoverColorOption.CoverColorIDColumn]));
                }
                set {
                    this[this.tableCoverColorOption.CoverColorIDColumn] = value;
                }
            }
            
            public string ColorName {
                get {
                    try {
                        return ((string)(this[this.tableCoverColorOption.ColorNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColorName\' in table \'CoverColorOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverColorOption.ColorNameColumn] = value;
                }
            }
            
            public string TechnicalName {
                get {
                    try {
                        return ((string)(this[this.tableCoverColorOption.TechnicalNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TechnicalName\' in table \'CoverColorOption\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverColorOption.TechnicalNameColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideCoverColorUsageDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverSideID;
            
            private global::System.Data.DataColumn columnCoverColorID;
            
            private global::System.Data.DataColumn columnOptionOrdinal;
            
            internal CoverSideCoverColorUsageDataTable() : 
                    base("CoverSideCoverColorUsage") {
                this.InitClass();
            }
            
            internal CoverSideCoverColorUsageDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverSideIDColumn {
                get {
                    return this.columnCoverSideID;
                }
            }
            
            internal global::System.Data.DataColumn CoverColorIDColumn {
                get {
                    return this.columnCoverColorID;
                }
            }
            
            internal global::System.Data.DataColumn OptionOrdinalColumn {
                get {
                    return this.columnOptionOrdinal;
                }
            }
            
            public CoverSideCoverColorUsageRow this[int index] {
                get {
                    return ((CoverSideCoverColorUsageRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverSideCoverColorUsageRow(CoverSideCoverColorUsageRow row) {
                this.Rows.Add(row);
            }
            
            public CoverSideCoverColorUsageRow FindByCoverSideIDCoverColorID(int CoverSideID, int CoverColorID) {
                return ((CoverSideCoverColorUsageRow)(this.Rows.Find(new object[] {
                                CoverSideID,
                                CoverColorID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverSideCoverColorUsageDataTable cln = ((CoverSideCoverColorUsageDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverSideCoverColorUsageDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverSideID = base.Columns["CoverSideID"];
                this.columnCoverColorID = base.Columns["CoverColorID"];
                this.columnOptionOrdinal = base.Columns["OptionOrdinal"];
            }
            
            private void InitClass() {
                this.columnCoverSideID = new global::System.Data.DataColumn("CoverSideID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverSideID);
                this.columnCoverColorID = new global::System.Data.DataColumn("CoverColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverColorID);
                this.columnOptionOrdinal = new global::System.Data.DataColumn("OptionOrdinal", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionOrdinal);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverSideCoverColorUsageKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverSideID,
                                        this.columnCoverColorID}, true));
                this.columnCoverSideID.AllowDBNull = false;
                this.columnCoverColorID.AllowDBNull = false;
            }
            
            public CoverSideCoverColorUsageRow NewCoverSideCoverColorUsageRow() {
                return ((CoverSideCoverColorUsageRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverSideCoverColorUsageRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverSideCoverColorUsageRow);
            }
            
            public void RemoveCoverSideCoverColorUsageRow(CoverSideCoverColorUsageRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideCoverColorUsageRow : global::System.Data.DataRow {
            
            private CoverSideCoverColorUsageDataTable tableCoverSideCoverColorUsage;
            
            internal CoverSideCoverColorUsageRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverSideCoverColorUsage = ((CoverSideCoverColorUsageDataTable)(this.Table));
            }
            
            public int CoverSideID {
                get {
                    return ((int)(this[this.tableCoverSideCoverColorUsage.CoverSideIDColumn]));
                }
                set {
                    this[this.tableCoverSideCoverColorUsage.CoverSideIDColumn] = value;
                }
            }
            
            public int CoverColorID {
                get {
                    return ((int)(this[this.tableCoverSideCoverColorUsage.CoverColorIDColumn]));
                }
                set {
                    this[this.tableCoverSideCoverColorUsage.CoverColorIDColumn] = value;
                }
            }
            
            public int OptionOrdinal {
                get {
                    try {
                        return ((int)(this[this.tableCoverSideCoverColorUsage.OptionOrdinalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OptionOrdinal\' in table \'CoverSideCoverColorUsage\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverSideCoverColorUsage.OptionOrdinalColumn] = value;
                }
            }
            
            public CoverColorOptionRow CoverColorOptionRow {
                get {
                    return ((CoverColorOptionRow)(this.GetParentRow(this.Table.ParentRelations["FK_CoverSideCoverColor_CoverColorID"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_CoverSideCoverColor_CoverColorID"]);
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverSideID;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal CoverSideTypeDataTable() : 
                    base("CoverSideType") {
                this.InitClass();
            }
            
            internal CoverSideTypeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverSideIDColumn {
                get {
                    return this.columnCoverSideID;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public CoverSideTypeRow this[int index] {
                get {
                    return ((CoverSideTypeRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverSideTypeRow(CoverSideTypeRow row) {
                this.Rows.Add(row);
            }
            
            public CoverSideTypeRow FindByCoverSideID(int CoverSideID) {
                return ((CoverSideTypeRow)(this.Rows.Find(new object[] {
                                CoverSideID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverSideTypeDataTable cln = ((CoverSideTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverSideTypeDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverSideID = base.Columns["CoverSideID"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnCoverSideID = new global::System.Data.DataColumn("CoverSideID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverSideID);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverSideTypeKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverSideID}, true));
                this.columnCoverSideID.AllowDBNull = false;
                this.columnCoverSideID.Unique = true;
            }
            
            public CoverSideTypeRow NewCoverSideTypeRow() {
                return ((CoverSideTypeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverSideTypeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverSideTypeRow);
            }
            
            public void RemoveCoverSideTypeRow(CoverSideTypeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverSideTypeRow : global::System.Data.DataRow {
            
            private CoverSideTypeDataTable tableCoverSideType;
            
            internal CoverSideTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverSideType = ((CoverSideTypeDataTable)(this.Table));
            }
            
            public int CoverSideID {
                get {
                    return ((int)(this[this.tableCoverSideType.CoverSideIDColumn]));
                }
                set {
                    this[this.tableCoverSideType.CoverSideIDColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableCoverSideType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'CoverSideType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverSideType.DescriptionColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverCodeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverTypeID;
            
            private global::System.Data.DataColumn columnCoverColorID;
            
            private global::System.Data.DataColumn columnPaperSizeID;
            
            private global::System.Data.DataColumn columnCoverCode;
            
            internal CoverCodeDataTable() : 
                    base("CoverCode") {
                this.InitClass();
            }
            
            internal CoverCodeDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverTypeIDColumn {
                get {
                    return this.columnCoverTypeID;
                }
            }
            
            internal global::System.Data.DataColumn CoverColorIDColumn {
                get {
                    return this.columnCoverColorID;
                }
            }
            
            internal global::System.Data.DataColumn PaperSizeIDColumn {
                get {
                    return this.columnPaperSizeID;
                }
            }
            
            internal global::System.Data.DataColumn CoverCodeColumn {
                get {
                    return this.columnCoverCode;
                }
            }
            
            public CoverCodeRow this[int index] {
                get {
                    return ((CoverCodeRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverCodeRow(CoverCodeRow row) {
                this.Rows.Add(row);
            }
            
            public CoverCodeRow FindByCoverTypeIDCoverColorIDPaperSizeID(int CoverTypeID, int CoverColorID, int PaperSizeID) {
                return ((CoverCodeRow)(this.Rows.Find(new object[] {
                                CoverTypeID,
                                CoverColorID,
                                PaperSizeID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverCodeDataTable cln = ((CoverCodeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverCodeDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverTypeID = base.Columns["CoverTypeID"];
                this.columnCoverColorID = base.Columns["CoverColorID"];
                this.columnPaperSizeID = base.Columns["PaperSizeID"];
                this.columnCoverCode = base.Columns["CoverCode"];
            }
            
            private void InitClass() {
                this.columnCoverTypeID = new global::System.Data.DataColumn("CoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID);
                this.columnCoverColorID = new global::System.Data.DataColumn("CoverColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverColorID);
                this.columnPaperSizeID = new global::System.Data.DataColumn("PaperSizeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperSizeID);
                this.columnCoverCode = new global::System.Data.DataColumn("CoverCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverCodeKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverTypeID,
                                        this.columnCoverColorID,
                                        this.columnPaperSizeID}, true));
                this.columnCoverTypeID.AllowDBNull = false;
                this.columnCoverColorID.AllowDBNull = false;
                this.columnPaperSizeID.AllowDBNull = false;
            }
            
            public CoverCodeRow NewCoverCodeRow() {
                return ((CoverCodeRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverCodeRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverCodeRow);
            }
            
            public void RemoveCoverCodeRow(CoverCodeRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverCodeRow : global::System.Data.DataRow {
            
            private CoverCodeDataTable tableCoverCode;
            
            internal CoverCodeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverCode = ((CoverCodeDataTable)(this.Table));
            }
            
            public int CoverTypeID {
                get {
                    return ((int)(this[this.tableCoverCode.CoverTypeIDColumn]));
                }
                set {
                    this[this.tableCoverCode.CoverTypeIDColumn] = value;
                }
            }
            
            public int CoverColorID {
                get {
                    return ((int)(this[this.tableCoverCode.CoverColorIDColumn]));
                }
                set {
                    this[this.tableCoverCode.CoverColorIDColumn] = value;
                }
            }
            
            public int PaperSizeID {
                get {
                    return ((int)(this[this.tableCoverCode.PaperSizeIDColumn]));
                }
                set {
                    this[this.tableCoverCode.PaperSizeIDColumn] = value;
                }
            }
            
            public string CoverCode {
                get {
                    try {
                        return ((string)(this[this.tableCoverCode.CoverCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoverCode\' in table \'CoverCode\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverCode.CoverCodeColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CommonSKUDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCommonSkuName;
            
            private global::System.Data.DataColumn columnSKUValue;
            
            internal CommonSKUDataTable() : 
                    base("CommonSKU") {
                this.InitClass();
            }
            
            internal CommonSKUDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CommonSkuNameColumn {
                get {
                    return this.columnCommonSkuName;
                }
            }
            
            internal global::System.Data.DataColumn SKUValueColumn {
                get {
                    return this.columnSKUValue;
                }
            }
            
            public CommonSKURow this[int index] {
                get {
                    return ((CommonSKURow)(this.Rows[index]));
                }
            }
            
            public void AddCommonSKURow(CommonSKURow row) {
                this.Rows.Add(row);
            }
            
            public CommonSKURow FindByCommonSkuName(string CommonSkuName) {
                return ((CommonSKURow)(this.Rows.Find(new object[] {
                                CommonSkuName})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CommonSKUDataTable cln = ((CommonSKUDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CommonSKUDataTable();
            }
            
            internal void InitVars() {
                this.columnCommonSkuName = base.Columns["CommonSkuName"];
                this.columnSKUValue = base.Columns["SKUValue"];
            }
            
            private void InitClass() {
                this.columnCommonSkuName = new global::System.Data.DataColumn("CommonSkuName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommonSkuName);
                this.columnSKUValue = new global::System.Data.DataColumn("SKUValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSKUValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CommonSKUKey1", new global::System.Data.DataColumn[] {
                                        this.columnCommonSkuName}, true));
                this.columnCommonSkuName.AllowDBNull = false;
                this.columnCommonSkuName.Unique = true;
            }
            
            public CommonSKURow NewCommonSKURow() {
                return ((CommonSKURow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CommonSKURow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CommonSKURow);
            }
            
            public void RemoveCommonSKURow(CommonSKURow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CommonSKURow : global::System.Data.DataRow {
            
            private CommonSKUDataTable tableCommonSKU;
            
            internal CommonSKURow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCommonSKU = ((CommonSKUDataTable)(this.Table));
            }
            
            public string CommonSkuName {
                get {
                    return ((string)(this[this.tableCommonSKU.CommonSkuNameColumn]));
                }
                set {
                    this[this.tableCommonSKU.CommonSkuNameColumn] = value;
                }
            }
            
            public string SKUValue {
                get {
                    try {
                        return ((string)(this[this.tableCommonSKU.SKUValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SKUValue\' in table \'CommonSKU\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCommonSKU.SKUValueColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverTypeComboDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnCoverTypeID1;
            
            private global::System.Data.DataColumn columnCoverTypeID2;
            
            private global::System.Data.DataColumn columnComboCoverTypeID;
            
            internal CoverTypeComboDataTable() : 
                    base("CoverTypeCombo") {
                this.InitClass();
            }
            
            internal CoverTypeComboDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn CoverTypeID1Column {
                get {
                    return this.columnCoverTypeID1;
                }
            }
            
            internal global::System.Data.DataColumn CoverTypeID2Column {
                get {
                    return this.columnCoverTypeID2;
                }
            }
            
            internal global::System.Data.DataColumn ComboCoverTypeIDColumn {
                get {
                    return this.columnComboCoverTypeID;
                }
            }
            
            public CoverTypeComboRow this[int index] {
                get {
                    return ((CoverTypeComboRow)(this.Rows[index]));
                }
            }
            
            public void AddCoverTypeComboRow(CoverTypeComboRow row) {
                this.Rows.Add(row);
            }
            
            public CoverTypeComboRow FindByCoverTypeID1CoverTypeID2(int CoverTypeID1, int CoverTypeID2) {
                return ((CoverTypeComboRow)(this.Rows.Find(new object[] {
                                CoverTypeID1,
                                CoverTypeID2})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CoverTypeComboDataTable cln = ((CoverTypeComboDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CoverTypeComboDataTable();
            }
            
            internal void InitVars() {
                this.columnCoverTypeID1 = base.Columns["CoverTypeID1"];
                this.columnCoverTypeID2 = base.Columns["CoverTypeID2"];
                this.columnComboCoverTypeID = base.Columns["ComboCoverTypeID"];
            }
            
            private void InitClass() {
                this.columnCoverTypeID1 = new global::System.Data.DataColumn("CoverTypeID1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID1);
                this.columnCoverTypeID2 = new global::System.Data.DataColumn("CoverTypeID2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoverTypeID2);
                this.columnComboCoverTypeID = new global::System.Data.DataColumn("ComboCoverTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComboCoverTypeID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("CoverTypeComboKey1", new global::System.Data.DataColumn[] {
                                        this.columnCoverTypeID1,
                                        this.columnCoverTypeID2}, true));
                this.columnCoverTypeID1.AllowDBNull = false;
                this.columnCoverTypeID2.AllowDBNull = false;
            }
            
            public CoverTypeComboRow NewCoverTypeComboRow() {
                return ((CoverTypeComboRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CoverTypeComboRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CoverTypeComboRow);
            }
            
            public void RemoveCoverTypeComboRow(CoverTypeComboRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CoverTypeComboRow : global::System.Data.DataRow {
            
            private CoverTypeComboDataTable tableCoverTypeCombo;
            
            internal CoverTypeComboRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCoverTypeCombo = ((CoverTypeComboDataTable)(this.Table));
            }
            
            public int CoverTypeID1 {
                get {
                    return ((int)(this[this.tableCoverTypeCombo.CoverTypeID1Column]));
                }
                set {
                    this[this.tableCoverTypeCombo.CoverTypeID1Column] = value;
                }
            }
            
            public int CoverTypeID2 {
                get {
                    return ((int)(this[this.tableCoverTypeCombo.CoverTypeID2Column]));
                }
                set {
                    this[this.tableCoverTypeCombo.CoverTypeID2Column] = value;
                }
            }
            
            public int ComboCoverTypeID {
                get {
                    try {
                        return ((int)(this[this.tableCoverTypeCombo.ComboCoverTypeIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComboCoverTypeID\' in table \'CoverTypeCombo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCoverTypeCombo.ComboCoverTypeIDColumn] = value;
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperColorDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnPaperColorID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnDescription;
            
            internal PaperColorDataTable() : 
                    base("PaperColor") {
                this.InitClass();
            }
            
            internal PaperColorDataTable(global::System.Data.DataTable table) : 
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
            
            internal global::System.Data.DataColumn PaperColorIDColumn {
                get {
                    return this.columnPaperColorID;
                }
            }
            
            internal global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            internal global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            public PaperColorRow this[int index] {
                get {
                    return ((PaperColorRow)(this.Rows[index]));
                }
            }
            
            public void AddPaperColorRow(PaperColorRow row) {
                this.Rows.Add(row);
            }
            
            public PaperColorRow FindByPaperColorID(int PaperColorID) {
                return ((PaperColorRow)(this.Rows.Find(new object[] {
                                PaperColorID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                PaperColorDataTable cln = ((PaperColorDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new PaperColorDataTable();
            }
            
            internal void InitVars() {
                this.columnPaperColorID = base.Columns["PaperColorID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }
            
            private void InitClass() {
                this.columnPaperColorID = new global::System.Data.DataColumn("PaperColorID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaperColorID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PaperColorKey1", new global::System.Data.DataColumn[] {
                                        this.columnPaperColorID}, true));
                this.columnPaperColorID.AllowDBNull = false;
                this.columnPaperColorID.Unique = true;
            }
            
            public PaperColorRow NewPaperColorRow() {
                return ((PaperColorRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PaperColorRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(PaperColorRow);
            }
            
            public void RemovePaperColorRow(PaperColorRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class PaperColorRow : global::System.Data.DataRow {
            
            private PaperColorDataTable tablePaperColor;
            
            internal PaperColorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePaperColor = ((PaperColorDataTable)(this.Table));
            }
            
            public int PaperColorID {
                get {
                    return ((int)(this[this.tablePaperColor.PaperColorIDColumn]));
                }
                set {
                    this[this.tablePaperColor.PaperColorIDColumn] = value;
                }
            }
            
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tablePaperColor.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'PaperColor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaperColor.NameColumn] = value;
                }
            }
            
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tablePaperColor.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'PaperColor\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePaperColor.DescriptionColumn] = value;
                }
            }
            
            public bool IsNameNull() {
                return this.IsNull(this.tablePaperColor.NameColumn);
            }
            
            public void SetNameNull() {
                this[this.tablePaperColor.NameColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
