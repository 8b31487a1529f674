namespace Talvolia.Belmevel.BO.Classes.OptionEngine {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OptionsEngineDS : global::System.Data.DataSet {
        private CoverTypeDataTable tableCoverType;
        
        private OptionUsageDataTable tableOptionUsage;
        
        private PrintSidesTypeDataTable tablePrintSidesType;
        
        private PaperSizeTypeDataTable tablePaperSizeType;
        
        private PaperTypeDataTable tablePaperType;
        
        private PrintColorTypeDataTable tablePrintColorType;
        
        private BindingTypeDataTable tableBindingType;
        
        private BindingOptionDataTable tableBindingOption;
        
        private PrintOptionGroupDataTable tablePrintOptionGroup;
        
        private BindingOptionGroupDataTable tableBindingOptionGroup;
        
        private BindingOptionGroupMapDataTable tableBindingOptionGroupMap;
        
        private OptionUsageDenormDataTable tableOptionUsageDenorm;
        
        private CoverSideCoverTypeUsageDataTable tableCoverSideCoverTypeUsage;
        
        private CoverColorOptionDataTable tableCoverColorOption;
        
        private CoverSideCoverColorUsageDataTable tableCoverSideCoverColorUsage;
        
        private CoverSideTypeDataTable tableCoverSideType;
        
        private CoverCodeDataTable tableCoverCode;
        
        private CommonSKUDataTable tableCommonSKU;
        
        private CoverTypeComboDataTable tableCoverTypeCombo;
        
        private PaperColorDataTable tablePaperColor;
        
        private global::System.Data.DataRelation relationFK_PrintOptionGroup_PrintColor;
        
        private global::System.Data.DataRelation relationFK_PrintOptionGroup_PrintSides;
        
        private global::System.Data.DataRelation relationFK_PrintOptionGroup_PaperSize;
        
        private global::System.Data.DataRelation relationFK_PrintOptionGroup_PaperColor;
        
        private global::System.Data.DataRelation relationFK_BindingSKU_CoverType;
        
        private global::System.Data.DataRelation relationFK_PrintOptionGroup_PaperType;
        
        private global::System.Data.DataRelation relationFK_BindingOptGrpMap_BindingOptGrp;
        
        private global::System.Data.DataRelation relationFK_BindingOptionGroupMap_BindingSKU;
        
        private global::System.Data.DataRelation relationFK_OptionUsageDenorm_PrintingSKU;
        
        private global::System.Data.DataRelation relationFK_OptionUsageDenorm_BindingOption;
        
        private global::System.Data.DataRelation relationFK_OptionUsage_PrintingSKU;
        
        private global::System.Data.DataRelation relationFK_OptionUsage_BindingOptionGroupID;
        
        private global::System.Data.DataRelation relationFK_CoverColorUsage_CoverTypeID;
        
        private global::System.Data.DataRelation relationCoverSideTypeCoverSideCoverColorUsage;
        
        private global::System.Data.DataRelation relationCoverSideTypeCoverSideCoverTypeUsage;
        
        private global::System.Data.DataRelation relationFK_CoverSideCoverColor_CoverColorID;
        
        private global::System.Data.DataRelation relationFK_BindingOption_BindingTypeID;
        
        private global::System.Data.DataRelation relationFK_BindingOption_CoverColorID;
        
        private global::System.Data.DataRelation relationFK_CoverCode_CoverType;
        
        private global::System.Data.DataRelation relationFK_CoverCode_CoverColor;
        
        private global::System.Data.DataRelation relationFK_CoverCode_PaperSize;
        
        private global::System.Data.DataRelation relationFK_CoverTypeCombo_Type1;
        
        private global::System.Data.DataRelation relationFK_CoverTypeCombo_Type2;
        
        private global::System.Data.DataRelation relationFK_CoverTypeCombo_ComboType;
        
        public OptionsEngineDS() {
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
        }
        
        protected OptionsEngineDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((strSchema != null)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["CoverType"] != null)) {
                    this.Tables.Add(new CoverTypeDataTable(ds.Tables["CoverType"]));
                }
                if ((ds.Tables["OptionUsage"] != null)) {
                    this.Tables.Add(new OptionUsageDataTable(ds.Tables["OptionUsage"]));
                }
                if ((ds.Tables["PrintSidesType"] != null)) {
                    this.Tables.Add(new PrintSidesTypeDataTable(ds.Tables["PrintSidesType"]));
                }
                if ((ds.Tables["PaperSizeType"] != null)) {
                    this.Tables.Add(new PaperSizeTypeDataTable(ds.Tables["PaperSizeType"]));
                }
                if ((ds.Tables["PaperType"] != null)) {
                    this.Tables.Add(new PaperTypeDataTable(ds.Tables["PaperType"]));
                }
                if ((ds.Tables["PrintColorType"] != null)) {
                    this.Tables.Add(new PrintColorTypeDataTable(ds.Tables["PrintColorType"]));
                }
                if ((ds.Tables["BindingType"] != null)) {
                    this.Tables.Add(new BindingTypeDataTable(ds.Tables["BindingType"]));
                }
                if ((ds.Tables["BindingOption"] != null)) {
                    this.Tables.Add(new BindingOptionDataTable(ds.Tables["BindingOption"]));
                }
                if ((ds.Tables["PrintOptionGroup"] != null)) {
                    this.Tables.Add(new PrintOptionGroupDataTable(ds.Tables["PrintOptionGroup"]));
                }
                if ((ds.Tables["BindingOptionGroup"] != null)) {
                    this.Tables.Add(new BindingOptionGroupDataTable(ds.Tables["BindingOptionGroup"]));
                }
                if ((ds.Tables["BindingOptionGroupMap"] != null)) {
                    this.Tables.Add(new BindingOptionGroupMapDataTable(ds.Tables["BindingOptionGroupMap"]));
                }
                if ((ds.Tables["OptionUsageDenorm"] != null)) {
                    this.Tables.Add(new OptionUsageDenormDataTable(ds.Tables["OptionUsageDenorm"]));
                }
                if ((ds.Tables["CoverSideCoverTypeUsage"] != null)) {
                    this.Tables.Add(new CoverSideCoverTypeUsageDataTable(ds.Tables["CoverSideCoverTypeUsage"]));
                }
                if ((ds.Tables["CoverColorOption"] != null)) {
                    this.Tables.Add(new CoverColorOptionDataTable(ds.Tables["CoverColorOption"]));
                }
                if ((ds.Tables["CoverSideCoverColorUsage"] != null)) {
                    this.Tables.Add(new CoverSideCoverColorUsageDataTable(ds.Tables["CoverSideCoverColorUsage"]));
                }
                if ((ds.Tables["CoverSideType"] != null)) {
                    this.Tables.Add(new CoverSideTypeDataTable(ds.Tables["CoverSideType"]));
                }
                if ((ds.Tables["CoverCode"] != null)) {
                    this.Tables.Add(new CoverCodeDataTable(ds.Tables["CoverCode"]));
                }
                if ((ds.Tables["CommonSKU"] != null)) {
                    this.Tables.Add(new CommonSKUDataTable(ds.Tables["CommonSKU"]));
                }
                if ((ds.Tables["CoverTypeCombo"] != null)) {
                    this.Tables.Add(new CoverTypeComboDataTable(ds.Tables["CoverTypeCombo"]));
                }
                if ((ds.Tables["PaperColor"] != null)) {
                    this.Tables.Add(new PaperColorDataTable(ds.Tables["PaperColor"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.InitClass();
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverTypeDataTable CoverType {
            get {
                return this.tableCoverType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OptionUsageDataTable OptionUsage {
            get {
                return this.tableOptionUsage;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PrintSidesTypeDataTable PrintSidesType {
            get {
                return this.tablePrintSidesType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaperSizeTypeDataTable PaperSizeType {
            get {
                return this.tablePaperSizeType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaperTypeDataTable PaperType {
            get {
                return this.tablePaperType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PrintColorTypeDataTable PrintColorType {
            get {
                return this.tablePrintColorType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BindingTypeDataTable BindingType {
            get {
                return this.tableBindingType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BindingOptionDataTable BindingOption {
            get {
                return this.tableBindingOption;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PrintOptionGroupDataTable PrintOptionGroup {
            get {
                return this.tablePrintOptionGroup;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BindingOptionGroupDataTable BindingOptionGroup {
            get {
                return this.tableBindingOptionGroup;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BindingOptionGroupMapDataTable BindingOptionGroupMap {
            get {
                return this.tableBindingOptionGroupMap;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OptionUsageDenormDataTable OptionUsageDenorm {
            get {
                return this.tableOptionUsageDenorm;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverSideCoverTypeUsageDataTable CoverSideCoverTypeUsage {
            get {
                return this.tableCoverSideCoverTypeUsage;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverColorOptionDataTable CoverColorOption {
            get {
                return this.tableCoverColorOption;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverSideCoverColorUsageDataTable CoverSideCoverColorUsage {
            get {
                return this.tableCoverSideCoverColorUsage;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverSideTypeDataTable CoverSideType {
            get {
                return this.tableCoverSideType;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverCodeDataTable CoverCode {
            get {
                return this.tableCoverCode;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CommonSKUDataTable CommonSKU {
            get {
                return this.tableCommonSKU;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CoverTypeComboDataTable CoverTypeCombo {
            get {
                return this.tableCoverTypeCombo;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaperColorDataTable PaperColor {
            get {
                return this.tablePaperColor;
            }
        }
        
        public override global::System.Data.DataSet Clone() {
            OptionsEngineDS cln = ((OptionsEngineDS)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["CoverType"] != null)) {
                this.Tables.Add(new CoverTypeDataTable(ds.Tables["CoverType"]));
            }
            if ((ds.Tables["OptionUsage"] != null)) {
                this.Tables.Add(new OptionUsageDataTable(ds.Tables["OptionUsage"]));
            }
            if ((ds.Tables["PrintSidesType"] != null)) {
                this.Tables.Add(new PrintSidesTypeDataTable(ds.Tables["PrintSidesType"]));
            }
            if ((ds.Tables["PaperSizeType"] != null)) {
                this.Tables.Add(new PaperSizeTypeDataTable(ds.Tables["PaperSizeType"]));
            }
            if ((ds.Tables["PaperType"] != null)) {
                this.Tables.Add(new PaperTypeDataTable(ds.Tables["PaperType"]));
            }
            if ((ds.Tables["PrintColorType"] != null)) {
                this.Tables.Add(new PrintColorTypeDataTable(ds.Tables["PrintColorType"]));
            }
            if ((ds.Tables["BindingType"] != null)) {
                this.Tables.Add(new BindingTypeDataTable(ds.Tables["BindingType"]));
            }
            if ((ds.Tables["BindingOption"] != null)) {
                this.Tables.Add(new BindingOptionDataTable(ds.Tables["BindingOption"]));
            }
            if ((ds.Tables["PrintOptionGroup"] != null)) {
                this.Tables.Add(new PrintOptionGroupDataTable(ds.Tables["PrintOptionGroup"]));
            }
            if ((ds.Tables["BindingOptionGroup"] != null)) {
                this.Tables.Add(new BindingOptionGroupDataTable(ds.Tables["BindingOptionGroup"]));
            }
            if ((ds.Tables["BindingOptionGroupMap"] != null)) {
                this.Tables.Add(new BindingOptionGroupMapDataTable(ds.Tables["BindingOptionGroupMap"]));
            }
            if ((ds.Tables["OptionUsageDenorm"] != null)) {
                this.Tables.Add(new OptionUsageDenormDataTable(ds.Tables["OptionUsageDenorm"]));
            }
            if ((ds.Tables["CoverSideCoverTypeUsage"] != null)) {
                this.Tables.Add(new CoverSideCoverTypeUsageDataTable(ds.Tables["CoverSideCoverTypeUsage"]));
            }
            if ((ds.Tables["CoverColorOption"] != null)) {
                this.Tables.Add(new CoverColorOptionDataTable(ds.Tables["CoverColorOption"]));
            }
            if ((ds.Tables["CoverSideCoverColorUsage"] != null)) {
                this.Tables.Add(new CoverSideCoverColorUsageDataTable(ds.Tables["CoverSideCoverColorUsage"]));
            }
            if ((ds.Tables["CoverSideType"] != null)) {
                this.Tables.Add(new CoverSideTypeDataTable(ds.Tables["CoverSideType"]));
            }
            if ((ds.Tables["CoverCode"] != null)) {
                this.Tables.Add(new CoverCodeDataTable(ds.Tables["CoverCode"]));
            }
            if ((ds.Tables["CommonSKU"] != null)) {
                this.Tables.Add(new CommonSKUDataTable(ds.Tables["CommonSKU"]));
            }
            if ((ds.Tables["CoverTypeCombo"] != null)) {
                this.Tables.Add(new CoverTypeComboDataTable(ds.Tables["CoverTypeCombo"]));
            }
            if ((ds.Tables["PaperColor"] != null)) {
                this.Tables.Add(new PaperColorDataTable(ds.Tables["PaperColor"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }
        
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        internal void InitVars() {
            this.tableCoverType = ((CoverTypeDataTable)(base.Tables["CoverType"]));
            if ((this.tableCoverType != null)) {
                this.tableCoverType.InitVars();
            }
            this.tableOptionUsage = ((OptionUsageDataTable)(base.Tables["OptionUsage"]));
            if ((this.tableOptionUsage != null)) {
                this.tableOptionUsage.InitVars();
            }
            this.tablePrintSidesType = ((PrintSidesTypeDataTable)(base.Tables["PrintSidesType"]));
            if ((this.tablePrintSidesType != null)) {
                this.tablePrintSidesType.InitVars();
            }
            this.tablePaperSizeType = ((PaperSizeTypeDataTable)(base.Tables["PaperSizeType"]));
            if ((this.tablePaperSizeType != null)) {
                this.tablePaperSizeType.InitVars();
            }
            this.tablePaperType = ((PaperTypeDataTable)(base.Tables["PaperType"]));
            if ((this.tablePaperType != null)) {
                this.tablePaperType.InitVars();
            }
            this.tablePrintColorType = ((PrintColorTypeDataTable)(base.Tables["PrintColorType"]));
            if ((this.tablePrintColorType != null)) {
                this.tablePrintColorType.InitVars();
            }
            this.tableBindingType = ((BindingTypeDataTable)(base.Tables["BindingType"]));
            if ((this.tableBindingType != null)) {
                this.tableBindingType.InitVars();
            }
            this.tableBindingOption = ((BindingOptionDataTable)(base.Tables["BindingOption"]));
            if ((this.tableBindingOption != null)) {
                this.tableBindingOption.InitVars();
            }
            this.tablePrintOptionGroup = ((PrintOptionGroupDataTable)(base.Tables["PrintOptionGroup"]));
            if ((this.tablePrintOptionGroup != null)) {
                this.tablePrintOptionGroup.InitVars();
            }
            this.tableBindingOptionGroup = ((BindingOptionGroupDataTable)(base.Tables["BindingOptionGroup"]));
            if ((this.tableBindingOptionGroup != null)) {
                this.tableBindingOptionGroup.InitVars();
            }
            this.tableBindingOptionGroupMap = ((BindingOptionGroupMapDataTable)(base.Tables["BindingOptionGroupMap"]));
            if ((this.tableBindingOptionGroupMap != null)) {
                this.tableBindingOptionGroupMap.InitVars();
            }
            this.tableOptionUsageDenorm = ((OptionUsageDenormDataTable)(base.Tables["OptionUsageDenorm"]));
            if ((this.tableOptionUsageDenorm != null)) {
                this.tableOptionUsageDenorm.InitVars();
            }
            this.tableCoverSideCoverTypeUsage = ((CoverSideCoverTypeUsageDataTable)(base.Tables["CoverSideCoverTypeUsage"]));
            if ((this.tableCoverSideCoverTypeUsage != null)) {
                this.tableCoverSideCoverTypeUsage.InitVars();
            }
            this.tableCoverColorOption = ((CoverColorOptionDataTable)(base.Tables["CoverColorOption"]));
            if ((this.tableCoverColorOption != null)) {
                this.tableCoverColorOption.InitVars();
            }
            this.tableCoverSideCoverColorUsage = ((CoverSideCoverColorUsageDataTable)(base.Tables["CoverSideCoverColorUsage"]));
            if ((this.tableCoverSideCoverColorUsage != null)) {
                this.tableCoverSideCoverColorUsage.InitVars();
            }
            this.tableCoverSideType = ((CoverSideTypeDataTable)(base.Tables["CoverSideType"]));
            if ((this.tableCoverSideType != null)) {
                this.tableCoverSideType.InitVars();
            }
            this.tableCoverCode = ((CoverCodeDataTable)(base.Tables["CoverCode"]));
            if ((this.tableCoverCode != null)) {
                this.tableCoverCode.InitVars();
            }
            this.tableCommonSKU = ((CommonSKUDataTable)(base.Tables["CommonSKU"]));
            if ((this.tableCommonSKU != null)) {
                this.tableCommonSKU.InitVars();
            }
            this.tableCoverTypeCombo = ((CoverTypeComboDataTable)(base.Tables["CoverTypeCombo"]));
            if ((this.tableCoverTypeCombo != null)) {
                this.tableCoverTypeCombo.InitVars();
            }
            this.tablePaperColor = ((PaperColorDataTable)(base.Tables["PaperColor"]));
            if ((this.tablePaperColor != null)) {
                this.tablePaperColor.InitVars();
            }
            this.relationFK_PrintOptionGroup_PrintColor = base.Relations["FK_PrintOptionGroup_PrintColor"];
            this.relationFK_PrintOptionGroup_PrintSides = base.Relations["FK_PrintOptionGroup_PrintSides"];
            this.relationFK_PrintOptionGroup_PaperSize = base.Relations["FK_PrintOptionGroup_PaperSize"];
            this.relationFK_PrintOptionGroup_PaperColor = base.Relations["FK_PrintOptionGroup_PaperColor"];
            this.relationFK_BindingSKU_CoverType = base.Relations["FK_BindingSKU_CoverType"];
            this.relationFK_PrintOptionGroup_PaperType = base.Relations["FK_PrintOptionGroup_PaperType"];
            this.relationFK_BindingOptGrpMap_BindingOptGrp = base.Relations["FK_BindingOptGrpMap_BindingOptGrp"];
            this.relationFK_BindingOptionGroupMap_BindingSKU = base.Relations["FK_BindingOptionGroupMap_BindingSKU"];
            this.relationFK_OptionUsageDenorm_PrintingSKU = base.Relations["FK_OptionUsageDenorm_PrintingSKU"];
            this.relationFK_OptionUsageDenorm_BindingOption = base.Relations["FK_OptionUsageDenorm_BindingOption"];
            this.relationFK_OptionUsage_PrintingSKU = base.Relations["FK_OptionUsage_PrintingSKU"];
            this.relationFK_OptionUsage_BindingOptionGroupID = base.Relations["FK_OptionUsage_BindingOptionGroupID"];
            this.relationFK_CoverColorUsage_CoverTypeID = base.Relations["FK_CoverColorUsage_CoverTypeID"];
            this.relationCoverSideTypeCoverSideCoverColorUsage = base.Relations["CoverSideTypeCoverSideCoverColorUsage"];
            this.relationCoverSideTypeCoverSideCoverTypeUsage = base.Relations["CoverSideTypeCoverSideCoverTypeUsage"];
            this.relationFK_CoverSideCoverColor_CoverColorID = base.Relations["FK_CoverSideCoverColor_CoverColorID"];
            this.relationFK_BindingOption_BindingTypeID = base.Relations["FK_BindingOption_BindingTypeID"];
            this.relationFK_BindingOption_CoverColorID = base.Relations["FK_BindingOption_CoverColorID"];
            this.relationFK_CoverCode_CoverType = base.Relations["FK_CoverCode_CoverType"];
            this.relationFK_CoverCode_CoverColor = base.Relations["FK_CoverCode_CoverColor"];
            this.relationFK_CoverCode_PaperSize = base.Relations["FK_CoverCode_PaperSize"];
            this.relationFK_CoverTypeCombo_Type1 = base.Relations["FK_CoverTypeCombo_Type1"];
            this.relationFK_CoverTypeCombo_Type2 = base.Relations["FK_CoverTypeCombo_Type2"];
            this.relationFK_CoverTypeCombo_ComboType = base.Relations["FK_CoverTypeCombo_ComboType"];
        }
    }
}
