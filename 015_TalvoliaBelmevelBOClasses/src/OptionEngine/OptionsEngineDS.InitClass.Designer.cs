#pragma warning disable 1591

namespace Talvolia.Belmevel.BO.Classes.OptionEngine {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class OptionsEngineDS : global::System.Data.DataSet {
        private void InitClass() {
			this.DataSetName = "OptionsEngineDS";
			this.Prefix = "";
			this.Namespace = "http://schemas.example/OptionsEngineDS.xsd";
			this.Locale = new global::System.Globalization.CultureInfo("en-US");
			this.CaseSensitive = false;
			this.EnforceConstraints = true;
			this.tableCoverType = new CoverTypeDataTable();
			base.Tables.Add(this.tableCoverType);
			this.tableOptionUsage = new OptionUsageDataTable();
			base.Tables.Add(this.tableOptionUsage);
			this.tablePrintSidesType = new PrintSidesTypeDataTable();
			base.Tables.Add(this.tablePrintSidesType);
			this.tablePaperSizeType = new PaperSizeTypeDataTable();
			base.Tables.Add(this.tablePaperSizeType);
			this.tablePaperType = new PaperTypeDataTable();
			base.Tables.Add(this.tablePaperType);
			this.tablePrintColorType = new PrintColorTypeDataTable();
			base.Tables.Add(this.tablePrintColorType);
			this.tableBindingType = new BindingTypeDataTable();
			base.Tables.Add(this.tableBindingType);
			this.tableBindingOption = new BindingOptionDataTable();
			base.Tables.Add(this.tableBindingOption);
			this.tablePrintOptionGroup = new PrintOptionGroupDataTable();
			base.Tables.Add(this.tablePrintOptionGroup);
			this.tableBindingOptionGroup = new BindingOptionGroupDataTable();
			base.Tables.Add(this.tableBindingOptionGroup);
			this.tableBindingOptionGroupMap = new BindingOptionGroupMapDataTable();
			base.Tables.Add(this.tableBindingOptionGroupMap);
			this.tableOptionUsageDenorm = new OptionUsageDenormDataTable();
			base.Tables.Add(this.tableOptionUsageDenorm);
			this.tableCoverSideCoverTypeUsage = new CoverSideCoverTypeUsageDataTable();
			base.Tables.Add(this.tableCoverSideCoverTypeUsage);
			this.tableCoverColorOption = new CoverColorOptionDataTable();
			base.Tables.Add(this.tableCoverColorOption);
			this.tableCoverSideCoverColorUsage = new CoverSideCoverColorUsageDataTable();
			base.Tables.Add(this.tableCoverSideCoverColorUsage);
			this.tableCoverSideType = new CoverSideTypeDataTable();
			base.Tables.Add(this.tableCoverSideType);
			this.tableCoverCode = new CoverCodeDataTable();
			base.Tables.Add(this.tableCoverCode);
			this.tableCommonSKU = new CommonSKUDataTable();
			base.Tables.Add(this.tableCommonSKU);
			this.tableCoverTypeCombo = new CoverTypeComboDataTable();
			base.Tables.Add(this.tableCoverTypeCombo);
			this.tablePaperColor = new PaperColorDataTable();
			base.Tables.Add(this.tablePaperColor);
			global::System.Data.ForeignKeyConstraint fkc;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_OptionUsage_PrintingSKU", new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PrintOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableOptionUsage.PrintOptionGroupIDColumn});
			this.tableOptionUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_OptionUsage_BindingOptionGroupID", new global::System.Data.DataColumn[] {
                                    this.tableBindingOptionGroup.BindingOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableOptionUsage.BindingOptionGroupIDColumn});
			this.tableOptionUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_BindingSKU_CoverType", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableBindingOption.CoverTypeIDColumn});
			this.tableBindingOption.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_BindingOption_BindingTypeID", new global::System.Data.DataColumn[] {
                                    this.tableBindingType.BindingTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableBindingOption.BindingTypeIDColumn});
			this.tableBindingOption.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_BindingOption_CoverColorID", new global::System.Data.DataColumn[] {
                                    this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableBindingOption.CoverColorIDColumn});
			this.tableBindingOption.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_PrintOptionGroup_PrintColor", new global::System.Data.DataColumn[] {
                                    this.tablePrintColorType.PrintColorTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PrintColorTypeIDColumn});
			this.tablePrintOptionGroup.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_PrintOptionGroup_PrintSides", new global::System.Data.DataColumn[] {
                                    this.tablePrintSidesType.PrintSidesTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PrintSidesTypeIDColumn});
			this.tablePrintOptionGroup.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_PrintOptionGroup_PaperSize", new global::System.Data.DataColumn[] {
                                    this.tablePaperSizeType.PaperSizeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PaperSizeIDColumn});
			this.tablePrintOptionGroup.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_PrintOptionGroup_PaperColor", new global::System.Data.DataColumn[] {
                                    this.tablePaperColor.PaperColorIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PaperColorIDColumn});
			this.tablePrintOptionGroup.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_PrintOptionGroup_PaperType", new global::System.Data.DataColumn[] {
                                    this.tablePaperType.PaperTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PaperTypeIDColumn});
			this.tablePrintOptionGroup.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_BindingOptGrpMap_BindingOptGrp", new global::System.Data.DataColumn[] {
                                    this.tableBindingOptionGroup.BindingOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableBindingOptionGroupMap.BindingOptionGroupIDColumn});
			this.tableBindingOptionGroupMap.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_BindingOptionGroupMap_BindingSKU", new global::System.Data.DataColumn[] {
                                    this.tableBindingOption.BindingOptionIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableBindingOptionGroupMap.BindingOptionIDColumn});
			this.tableBindingOptionGroupMap.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_OptionUsageDenorm_PrintingSKU", new global::System.Data.DataColumn[] {
                                    this.tablePrintOptionGroup.PrintOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableOptionUsageDenorm.PrintOptionGroupIDColumn});
			this.tableOptionUsageDenorm.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_OptionUsageDenorm_BindingOption", new global::System.Data.DataColumn[] {
                                    this.tableBindingOption.BindingOptionIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableOptionUsageDenorm.BindingOptionIDColumn});
			this.tableOptionUsageDenorm.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverColorUsage_CoverTypeID", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverSideCoverTypeUsage.CoverTypeIDColumn});
			this.tableCoverSideCoverTypeUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("CoverSideTypeCoverSideCoverTypeUsage", new global::System.Data.DataColumn[] {
                                    this.tableCoverSideType.CoverSideIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverSideCoverTypeUsage.CoverSideIDColumn});
			this.tableCoverSideCoverTypeUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("CoverSideTypeCoverSideCoverColorUsage", new global::System.Data.DataColumn[] {
                                    this.tableCoverSideType.CoverSideIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverSideCoverColorUsage.CoverSideIDColumn});
			this.tableCoverSideCoverColorUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverSideCoverColor_CoverColorID", new global::System.Data.DataColumn[] {
                                    this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverSideCoverColorUsage.CoverColorIDColumn});
			this.tableCoverSideCoverColorUsage.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverCode_CoverType", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverCode.CoverTypeIDColumn});
			this.tableCoverCode.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverCode_CoverColor", new global::System.Data.DataColumn[] {
                                    this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverCode.CoverColorIDColumn});
			this.tableCoverCode.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverCode_PaperSize", new global::System.Data.DataColumn[] {
                                    this.tablePaperSizeType.PaperSizeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverCode.PaperSizeIDColumn});
			this.tableCoverCode.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverTypeCombo_Type1", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverTypeCombo.CoverTypeID1Column});
			this.tableCoverTypeCombo.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverTypeCombo_Type2", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverTypeCombo.CoverTypeID2Column});
			this.tableCoverTypeCombo.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			fkc = new global::System.Data.ForeignKeyConstraint("FK_CoverTypeCombo_ComboType", new global::System.Data.DataColumn[] {
                                    this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                                    this.tableCoverTypeCombo.ComboCoverTypeIDColumn});
			this.tableCoverTypeCombo.Constraints.Add(fkc);
			fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
			fkc.DeleteRule = global::System.Data.Rule.Cascade;
			fkc.UpdateRule = global::System.Data.Rule.Cascade;
			this.relationFK_PrintOptionGroup_PrintColor = new global::System.Data.DataRelation("FK_PrintOptionGroup_PrintColor", new global::System.Data.DataColumn[] {
                        this.tablePrintColorType.PrintColorTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PrintColorTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_PrintOptionGroup_PrintColor);
			this.relationFK_PrintOptionGroup_PrintSides = new global::System.Data.DataRelation("FK_PrintOptionGroup_PrintSides", new global::System.Data.DataColumn[] {
                        this.tablePrintSidesType.PrintSidesTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PrintSidesTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_PrintOptionGroup_PrintSides);
			this.relationFK_PrintOptionGroup_PaperSize = new global::System.Data.DataRelation("FK_PrintOptionGroup_PaperSize", new global::System.Data.DataColumn[] {
                        this.tablePaperSizeType.PaperSizeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PaperSizeIDColumn}, false);
			base.Relations.Add(this.relationFK_PrintOptionGroup_PaperSize);
			this.relationFK_PrintOptionGroup_PaperColor = new global::System.Data.DataRelation("FK_PrintOptionGroup_PaperColor", new global::System.Data.DataColumn[] {
                        this.tablePaperColor.PaperColorIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PaperColorIDColumn}, false);
			base.Relations.Add(this.relationFK_PrintOptionGroup_PaperColor);
			this.relationFK_BindingSKU_CoverType = new global::System.Data.DataRelation("FK_BindingSKU_CoverType", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBindingOption.CoverTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_BindingSKU_CoverType);
			this.relationFK_PrintOptionGroup_PaperType = new global::System.Data.DataRelation("FK_PrintOptionGroup_PaperType", new global::System.Data.DataColumn[] {
                        this.tablePaperType.PaperTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PaperTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_PrintOptionGroup_PaperType);
			this.relationFK_BindingOptGrpMap_BindingOptGrp = new global::System.Data.DataRelation("FK_BindingOptGrpMap_BindingOptGrp", new global::System.Data.DataColumn[] {
                        this.tableBindingOptionGroup.BindingOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBindingOptionGroupMap.BindingOptionGroupIDColumn}, false);
			base.Relations.Add(this.relationFK_BindingOptGrpMap_BindingOptGrp);
			this.relationFK_BindingOptionGroupMap_BindingSKU = new global::System.Data.DataRelation("FK_BindingOptionGroupMap_BindingSKU", new global::System.Data.DataColumn[] {
                        this.tableBindingOption.BindingOptionIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBindingOptionGroupMap.BindingOptionIDColumn}, false);
			base.Relations.Add(this.relationFK_BindingOptionGroupMap_BindingSKU);
			this.relationFK_OptionUsageDenorm_PrintingSKU = new global::System.Data.DataRelation("FK_OptionUsageDenorm_PrintingSKU", new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PrintOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOptionUsageDenorm.PrintOptionGroupIDColumn}, false);
			base.Relations.Add(this.relationFK_OptionUsageDenorm_PrintingSKU);
			this.relationFK_OptionUsageDenorm_BindingOption = new global::System.Data.DataRelation("FK_OptionUsageDenorm_BindingOption", new global::System.Data.DataColumn[] {
                        this.tableBindingOption.BindingOptionIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOptionUsageDenorm.BindingOptionIDColumn}, false);
			base.Relations.Add(this.relationFK_OptionUsageDenorm_BindingOption);
			this.relationFK_OptionUsage_PrintingSKU = new global::System.Data.DataRelation("FK_OptionUsage_PrintingSKU", new global::System.Data.DataColumn[] {
                        this.tablePrintOptionGroup.PrintOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOptionUsage.PrintOptionGroupIDColumn}, false);
			base.Relations.Add(this.relationFK_OptionUsage_PrintingSKU);
			this.relationFK_OptionUsage_BindingOptionGroupID = new global::System.Data.DataRelation("FK_OptionUsage_BindingOptionGroupID", new global::System.Data.DataColumn[] {
                        this.tableBindingOptionGroup.BindingOptionGroupIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableOptionUsage.BindingOptionGroupIDColumn}, false);
			base.Relations.Add(this.relationFK_OptionUsage_BindingOptionGroupID);
			this.relationFK_CoverColorUsage_CoverTypeID = new global::System.Data.DataRelation("FK_CoverColorUsage_CoverTypeID", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverSideCoverTypeUsage.CoverTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverColorUsage_CoverTypeID);
			this.relationCoverSideTypeCoverSideCoverColorUsage = new global::System.Data.DataRelation("CoverSideTypeCoverSideCoverColorUsage", new global::System.Data.DataColumn[] {
                        this.tableCoverSideType.CoverSideIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverSideCoverColorUsage.CoverSideIDColumn}, false);
			base.Relations.Add(this.relationCoverSideTypeCoverSideCoverColorUsage);
			this.relationCoverSideTypeCoverSideCoverTypeUsage = new global::System.Data.DataRelation("CoverSideTypeCoverSideCoverTypeUsage", new global::System.Data.DataColumn[] {
                        this.tableCoverSideType.CoverSideIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverSideCoverTypeUsage.CoverSideIDColumn}, false);
			base.Relations.Add(this.relationCoverSideTypeCoverSideCoverTypeUsage);
			this.relationFK_CoverSideCoverColor_CoverColorID = new global::System.Data.DataRelation("FK_CoverSideCoverColor_CoverColorID", new global::System.Data.DataColumn[] {
                        this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverSideCoverColorUsage.CoverColorIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverSideCoverColor_CoverColorID);
			this.relationFK_BindingOption_BindingTypeID = new global::System.Data.DataRelation("FK_BindingOption_BindingTypeID", new global::System.Data.DataColumn[] {
                        this.tableBindingType.BindingTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBindingOption.BindingTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_BindingOption_BindingTypeID);
			this.relationFK_BindingOption_CoverColorID = new global::System.Data.DataRelation("FK_BindingOption_CoverColorID", new global::System.Data.DataColumn[] {
                        this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBindingOption.CoverColorIDColumn}, false);
			base.Relations.Add(this.relationFK_BindingOption_CoverColorID);
			this.relationFK_CoverCode_CoverType = new global::System.Data.DataRelation("FK_CoverCode_CoverType", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverCode.CoverTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverCode_CoverType);
			this.relationFK_CoverCode_CoverColor = new global::System.Data.DataRelation("FK_CoverCode_CoverColor", new global::System.Data.DataColumn[] {
                        this.tableCoverColorOption.CoverColorIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverCode.CoverColorIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverCode_CoverColor);
			this.relationFK_CoverCode_PaperSize = new global::System.Data.DataRelation("FK_CoverCode_PaperSize", new global::System.Data.DataColumn[] {
                        this.tablePaperSizeType.PaperSizeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverCode.PaperSizeIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverCode_PaperSize);
			this.relationFK_CoverTypeCombo_Type1 = new global::System.Data.DataRelation("FK_CoverTypeCombo_Type1", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverTypeCombo.CoverTypeID1Column}, false);
			base.Relations.Add(this.relationFK_CoverTypeCombo_Type1);
			this.relationFK_CoverTypeCombo_Type2 = new global::System.Data.DataRelation("FK_CoverTypeCombo_Type2", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverTypeCombo.CoverTypeID2Column}, false);
			base.Relations.Add(this.relationFK_CoverTypeCombo_Type2);
			this.relationFK_CoverTypeCombo_ComboType = new global::System.Data.DataRelation("FK_CoverTypeCombo_ComboType", new global::System.Data.DataColumn[] {
                        this.tableCoverType.CoverTypeIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCoverTypeCombo.ComboCoverTypeIDColumn}, false);
			base.Relations.Add(this.relationFK_CoverTypeCombo_ComboType);
			this.InitExpressions();
		}
    }
}

#pragma warning restore 1591
