/*
 * Builds the list of cover colors offered for one cover side, optionally narrowed to the colors
 * that cover codes of a given cover type and paper size allow. The constructor composes a row
 * filter over the CoverSideCoverColorUsage table, sorts it by option ordinal and passes the
 * resulting view to the base Load. Load in turn calls CreateNewListItem for each row, which wraps
 * the row's linked CoverColorOption row. The cover-color part of the filter comes from
 * GetCoverColorIDFilter and is kept in a static cache that every instance shares.
 */
using Talvolia.Belmevel.BO.Interfaces;
using System;
using System.Collections;
using System.Data;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class CoverColorList :  OptionsList, ICoverColorOptions
	{
		// ========= Private members ===========
		private OptionsEngineDS _optionsDataSet;
	    private CoverSideEnum	_coverSideID;
	    private PaperSizeEnum	_paperSizeID;
	    /// <summary>
	    /// Maps a "coverType|paperSize" key to finished filter text, so later lists with the same
	    /// pair skip the CoverCode query; being static, entries outlive any one list or dataset.
	    /// </summary>
	    private static Hashtable _filtersCache = new Hashtable();
	    
		/// <summary>
		/// Passes the default cover type and PaperSizeEnum.Unspecified, so the list is filtered only by
		/// cover side.
		/// </summary>
		internal CoverColorList(
            OptionsEngineDS dstOptionSource,
            CoverSideEnum forCoverSide) : this(dstOptionSource, default(CoverTypeEnum), PaperSizeEnum.Unspecified, forCoverSide)
		{}

		internal CoverColorList(
            OptionsEngineDS dstOptionSource, 
            CoverTypeEnum coverTypeID, 
            PaperSizeEnum paperSizeID,
            CoverSideEnum forCoverSide)
		{
		    // The dataset is required because every filter column, the sort column and the
		    // cover-code lookup are read from it.
		    if (dstOptionSource == null)
				throw new System.ArgumentNullException(typeof(OptionsEngineDS).FullName);

            _optionsDataSet = dstOptionSource;
		    _coverSideID = forCoverSide;
		    _paperSizeID = paperSizeID;

            FilterString filter = new FilterString();

            // A list built for CoverSideEnum.All gets an impossible filter and therefore loads no
            // rows.
            if(forCoverSide != CoverSideEnum.All) 
		    {
		        DataColumn dcl = dstOptionSource.CoverSideCoverColorUsage.CoverSideIDColumn;
                filter.AppendFilter(dcl, forCoverSide);

                // Color narrowing is added only for a non-default cover type or a known paper
                // size; the two-argument constructor passes both defaults, so it filters by side
                // alone.
                if (coverTypeID != default(CoverTypeEnum) || paperSizeID != PaperSizeEnum.Unspecified)
                {
                    string idFilter = GetCoverColorIDFilter(coverTypeID, paperSizeID);
                    filter.AppendFilter(idFilter);
                }
            }
            else
            {
                filter.AppendImpossible();
            }

            string whereClause = filter.ToString();
		    string sortColumn = dstOptionSource.CoverSideCoverColorUsage.OptionOrdinalColumn.ColumnName;
            // Only current rows pass, ordered by OptionOrdinal, so list items appear in option
            // order.
            DataView oView = new DataView(dstOptionSource.CoverSideCoverColorUsage, whereClause, sortColumn, DataViewRowState.CurrentRows );
            Load(oView);
		}

        
        /// <summary>
        /// Returns either an IN filter on cover color ID or an always-false filter. For example,
        /// with a cover type and Unspecified paper size, the CoverCode rows matching that type
        /// might carry color IDs 3, 1, 3; SelectDistinct gives the sorted list "1","3", and the
        /// result is "&lt;CoverColorID column&gt; IN (1,3)".
        /// </summary>
        private string GetCoverColorIDFilter(CoverTypeEnum coverTypeID, PaperSizeEnum paperSizeID)
        {
            // Uses the enum names as the cache key, so each cover type and paper size pair is
            // computed once per process.
            string key = coverTypeID.ToString() + "|" + paperSizeID.ToString();
            if(_filtersCache.ContainsKey(key))
                return (string)_filtersCache[key];

            string filterResult = _optionsDataSet.CoverCode.CoverTypeIDColumn.ColumnName + " = " +  ((int)coverTypeID).ToString() ;

            // Paper size adds a second condition only when one is specified; otherwise every paper
            // size of the cover type counts.
            if (paperSizeID != PaperSizeEnum.Unspecified)
                filterResult += " AND " +  _optionsDataSet.CoverCode.PaperSizeIDColumn.ColumnName + " = " +  ((int)paperSizeID).ToString();

            DataRow[] drCoverCodes = _optionsDataSet.CoverCode.Select(filterResult);

            // ===== Convert arraylist to array ============
            string[] strCoverColors;
            // Select yields no rows when no cover code matches, so the empty array leads to the
            // impossible filter below.
            if (drCoverCodes != null && drCoverCodes.Length > 0)
            {
                ArrayList alCoverColors = Talvolia.Belmevel.Common.DataCommon.SelectDistinct(
                    drCoverCodes, 
                    _optionsDataSet.CoverCode.CoverColorIDColumn.ColumnName, 
                    true);	//if true sorts (will call toString on object)

                strCoverColors = new string[alCoverColors.Count];
                if (strCoverColors.Length > 0)
                    alCoverColors.CopyTo(strCoverColors);
            }
            else
            {
                strCoverColors = new string[0];
            }
            // =========================================================================

            // ==== Build filters for returning cover colors based on possible options ====
            string strFilter;
            // The IDs are joined unquoted, so this works as a numeric list against the
            // CoverColorID column.
            if (strCoverColors.Length > 0)
            {
				// ======== Create filter for those cover colors that are available for selected datarows =======
                strFilter = OptionsEngine.DataTemplate.CoverColorOption.CoverColorIDColumn.ColumnName + " IN (" 
                                            + string.Join(",", strCoverColors) + ")";
            }
            else
            {
                // ======= Add impossible filter if no cover colors are available ==========================
                strFilter = "1 < 0";
            }

            // Only reached on a cache miss, so the key is not yet present here.
            _filtersCache.Add(key, strFilter);

            return strFilter;
        }

        //ICoverColorList Members		

        public new ICoverColorType this[int Index] {
            get {
                // Items were created by CreateNewListItem, so each one is a CoverColorListItem and
                // the cast holds.
                return (ICoverColorType)base[Index];
            }
        }

        /// <summary>
        /// Each view row is a usage row; the item wraps its parent CoverColorOption row, so the
        /// color data comes from the option table and not from the usage link.
        /// </summary>
        protected override IOptionsListItem	CreateNewListItem(DataRowView drvSource)
        {
            OptionsEngineDS.CoverSideCoverColorUsageRow dtrSource =
                (OptionsEngineDS.CoverSideCoverColorUsageRow)drvSource.Row;

            OptionsEngineDS.CoverColorOptionRow dtrCoverColor = dtrSource.CoverColorOptionRow;

            ICoverColorType itmWrapper		= new CoverColorListItem(dtrCoverColor);

            return itmWrapper;
        }

	}
}
