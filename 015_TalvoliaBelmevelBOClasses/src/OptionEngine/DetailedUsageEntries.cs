/*
 * Holds a table of denormalized rows, each pairing a print option group with a binding option that
 * the usage table marks available, and exposes them as DetailedUsageEntry items. Filter and
 * IsAvailable take the selection set through the same steps. They select print option groups, then
 * binding options, and only when both are non-empty do they join them through the binding group
 * map and the usage table. Filter keeps every pairing, while IsAvailable asks the join to stop at
 * the first row. The held table can be written out as XML.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class DetailedUsageEntries : BaseCollection
	{
		protected OptionsEngineDS.OptionUsageDenormDataTable mtblState;

		public DetailedUsageEntries(OptionsEngineDS.OptionUsageDenormDataTable tblState)
		{
			if (null==tblState) throw new ArgumentNullException(typeof(OptionsEngineDS.OptionUsageDataTable).Name);
			mtblState=tblState;
		}

		public DetailedUsageEntry this[int Index]
		{
			get{


				// Each read wraps the row in a new entry object, so two reads of one index give
				// distinct objects over the same row.
				return new DetailedUsageEntry(mtblState[Index]);
			}
		}

		public override int Count
		{
			get
			{
				return mtblState.Count;
			}
		}

		protected override object GetItemByIndex(int Index)
		{
			return this[Index];
		}

		public OptionsEngineDS.OptionUsageDenormDataTable GetState()
		{
			return mtblState;
		}

        /// <summary>
        /// Returns false without running the join when no print group or no binding option matches.
        /// </summary>
        public bool IsAvailable(OptionSelectionSet optionSet)
        {
            bool res = false;
            DataRow[] printingRows = FilterPrintingOptions(optionSet);
            if (printingRows.Length > 0)
            {
                DataRow[] bindingRows = FilterBindingOptions(optionSet);
                if (bindingRows.Length > 0)
                {
                    // Passing true lets the join stop early, since one result row is enough to
                    // answer.
                    DataTable dataTable = FilterPrintingAndBindingOptions(bindingRows, printingRows, true);
                    res = dataTable.Rows.Count > 0;
                }
            }
            return res;
        }

		private OptionsEngineDS.OptionUsageDenormDataTable FilterPrintingAndBindingOptions(DataRow[] bindingRows, DataRow[] printingRows, bool shortCircuit)
		{
			OptionsEngineDS.PrintOptionGroupDataTable tblPrintingOptions=OptionsEngine.Instance.OptionsDataSet.PrintOptionGroup;
			OptionsEngineDS.BindingOptionDataTable tblBindingOptions=OptionsEngine.Instance.OptionsDataSet.BindingOption;

			OptionsEngineDS.OptionUsageDenormDataTable tblResult=new OptionsEngineDS.OptionUsageDenormDataTable();
			DataCommon.ClearExpressions(tblResult);

			FilterString filterBindingGroups=new FilterString();
			foreach (DataRow bindingDataRow in bindingRows)
			{
				// Each selected binding option adds one BindingOptionID equality term, and Or
				// joins them, so the map lookup returns group rows for any selected option.
				// Callers reach here only with at least one binding row.
				filterBindingGroups.AppendEqualsFilter(tblBindingOptions.BindingOptionIDColumn.ColumnName, bindingDataRow[tblBindingOptions.BindingOptionIDColumn].ToString(), null);
			}
			filterBindingGroups.Or();
			
			OptionsEngineDS.BindingOptionGroupMapDataTable tblBindingGroupMap=OptionsEngine.Instance.OptionsDataSet.BindingOptionGroupMap;
			DataRow[] rowMappedBindingGroups=tblBindingGroupMap.Select(filterBindingGroups);
			
			OptionsEngineDS.OptionUsageDataTable tblUsage=OptionsEngine.Instance.OptionsDataSet.OptionUsage;
			FilterString filterUsage;
			// Every mapped group row is tried against every print group row; with 3 map rows and 2
			// print rows that is up to 6 selects on the usage table.
			foreach(DataRow rowBinding in rowMappedBindingGroups)
			{
				foreach(DataRow rowPrinting in printingRows)
				{
					filterUsage=new FilterString();
					filterUsage.AppendEqualsFilter(tblPrintingOptions.PrintOptionGroupIDColumn.ColumnName, rowPrinting[tblPrintingOptions.PrintOptionGroupIDColumn].ToString(), null);
					filterUsage.AppendEqualsFilter(tblBindingGroupMap.BindingOptionGroupIDColumn.ColumnName, rowBinding[tblBindingGroupMap.BindingOptionGroupIDColumn].ToString(), null);
					// Only usage rows flagged available count.
					filterUsage.AppendEqualsFilter(tblUsage.IsAvailableColumn.ColumnName, "true", null);
					DataRow[] rowsUsage=tblUsage.Select(filterUsage);
					if (rowsUsage.Length>0)
					{
						//OK, we are available. Add the data to tblResult
						foreach (DataRow bindingDataRow in bindingRows)
						{
							// The map row names one binding option, so only the matching selected
							// binding row becomes a result row, with fields from the print group
							// and binding option copied in.
							if (rowBinding[tblBindingGroupMap.BindingOptionIDColumn].Equals(bindingDataRow[tblBindingOptions.BindingOptionIDColumn]))
							{
								//OK, this is a match.
								tblResult.AddOptionUsageDenormRow(
									(OptionsEngineDS.PrintOptionGroupRow)rowPrinting,
									(OptionsEngineDS.BindingOptionRow) bindingDataRow,
									true,
									(int) rowPrinting[tblPrintingOptions.PrintColorTypeIDColumn],
									(int) rowPrinting[tblPrintingOptions.PrintSidesTypeIDColumn],
									(int) rowPrinting[tblPrintingOptions.PaperSizeIDColumn],
									(int) rowPrinting[tblPrintingOptions.PaperTypeIDColumn],
									(int) rowPrinting[tblPrintingOptions.PaperColorIDColumn],
									(int) bindingDataRow[tblBindingOptions.BindingTypeIDColumn],
									(int) bindingDataRow[tblBindingOptions.CoverTypeIDColumn],
									(int) bindingDataRow[tblBindingOptions.MinSheetCountColumn],
									(int) bindingDataRow[tblBindingOptions.MaxSheetCountColumn],
									(string) rowPrinting[tblPrintingOptions.PrintingSKUColumn],
									(bool) rowPrinting[tblPrintingOptions.DrillingFlagColumn], 
									(string) rowPrinting[tblPrintingOptions.PaperCodeColumn]);

								if (shortCircuit)
									break;
							}
						}
						// In short-circuit mode the first usage hit ends the scan of print rows
						// for this map row, even when no result row was added.
						if (shortCircuit)
							break;
					}
				}
				// The outer loop stops only once the result table actually holds a row.
				if (shortCircuit && tblResult.Rows.Count>0)
					break;
			}
			return tblResult;
		}

		private DataRow[] FilterPrintingOptions(OptionSelectionSet optionSet)
		{
			FilterString filter=optionSet.ToPrintingFilterString();
			OptionsEngineDS.PrintOptionGroupDataTable tblSource = OptionsEngine.Instance.OptionsDataSet.PrintOptionGroup;
			DataRow[] rowsFiltered=tblSource.Select(filter);
			return rowsFiltered;
		}
		private DataRow[] FilterBindingOptions(OptionSelectionSet optionSet)
		{
			FilterString filter=optionSet.ToBindingFilterString();
			OptionsEngineDS.BindingOptionDataTable tblSource = OptionsEngine.Instance.OptionsDataSet.BindingOption;
			DataRow[] rowsFiltered=tblSource.Select(filter);
			return rowsFiltered;
		}

		public DetailedUsageEntries Filter(IOptionSelectionSet filterCriteria)
		{

			// Criteria of any other implementation leave retVal null, so Filter returns null.
			OptionSelectionSet optionSet=filterCriteria as OptionSelectionSet;
			DetailedUsageEntries retVal=null;

			if (optionSet!=null)
			{
				DataRow[] printingRows=FilterPrintingOptions(optionSet);
			
				if (printingRows.Length>0)
				{
				
					DataRow[] bindingRows=FilterBindingOptions(optionSet);				 
					if (bindingRows.Length>0)
					{
						OptionsEngineDS.OptionUsageDenormDataTable tblResult = FilterPrintingAndBindingOptions(bindingRows, printingRows, false);
						retVal=new DetailedUsageEntries(tblResult);
					}
				
				}

				if (null==retVal)
				{
					// When either selection is empty, an empty table is returned instead of null.
					retVal=new DetailedUsageEntries(new OptionsEngineDS.OptionUsageDenormDataTable());
				}

			}

			return retVal;
		}

		public string GetXml()
		{
			DataSet tblBind=new DataSet();
			// Adds an empty table under the same name, and Merge with MissingSchemaAction.Add then
			// brings in the columns and rows, so the XML is produced from a separate DataSet.
			tblBind.Tables.Add(mtblState.TableName);
			tblBind.Merge(mtblState, false, MissingSchemaAction.Add);
			string retVal=tblBind.GetXml();
			tblBind.Dispose();
			return retVal;
		}

		public void SaveToFile(string filePath)
		{
			DataSet tblBind=new DataSet();
			tblBind.Tables.Add(mtblState.TableName);
			tblBind.Merge(mtblState, false, MissingSchemaAction.Add);
			// Does the same copy as GetXml, then writes it to the file at filePath.
			tblBind.WriteXml(filePath);
			tblBind.Dispose();
		}
	}
}
