/*
 * Gives the options data set a lookup interface: IDs and enum values become typed wrappers over
 * OptionsEngineDS rows, or null when no row exists. The data set is loaded lazily from
 * OptionsDataFile.SharedInstance on first use and kept for the life of the engine. Both the engine
 * and its data template are ThreadStatic, so each thread builds and caches its own instance, data
 * set and option lists. Binding option lookup is the main path. A query and a print option set
 * become filter strings. Their matching rows are crossed with the OptionUsage and
 * BindingOptionGroupMap tables to narrow the candidates.
 */
using System;
using System.Data;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Classes.OptionEngine;

using Talvolia.Belmevel.Exceptions;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class OptionsEngine
	{
		#region Class members

		/// <summary>
		/// Protected so instances come from Instance, or from a subclass that overrides the virtual
		/// cover color lists.
		/// </summary>
		protected OptionsEngine() {}

		/// <summary>
		/// ThreadStatic gives each thread its own engine. Nothing here is shared across threads,
		/// and each thread pays for its own lazy loads.
		/// </summary>
		[ThreadStatic] private static OptionsEngine _staticSharedInstance = null;

		public static OptionsEngine GetOptionsEngine()
		{
			return Instance;
		}

		public static OptionsEngine Instance
		{
			get
			{
				if (_staticSharedInstance == null)
				{
					_staticSharedInstance = new OptionsEngine();
				}
				return _staticSharedInstance;
			}
		}

		[ThreadStatic] private static OptionsEngineDS _staticDataTemplate = null;

		/// <summary>
		/// Creates an empty OptionsEngineDS per thread, separate from the loaded data set in
		/// OptionsDataSet.
		/// </summary>
		internal static OptionsEngineDS DataTemplate
		{
			get
			{
				if (_staticDataTemplate == null)
				{
					_staticDataTemplate = new OptionsEngineDS();
				}
				return _staticDataTemplate;
			}
		}

		/// <summary>
		/// The first access loads the data from OptionsDataFile, and every lookup in this class
		/// goes through this property.
		/// </summary>
		internal OptionsEngineDS OptionsDataSet
		{
			get
			{
				if (mdstOptions == null)
				{
					mdstOptions = OptionsDataFile.SharedInstance.GetDataSet();
				}
				return mdstOptions;
			}
		}

		private OptionsEngineDS mdstOptions;

		private const CoverTypeEnum DEFAULT_COVER_TYPE_ID = CoverTypeEnum.ThickCard_0_09;

		/// <summary>
		/// These caches are filled on first access and never reset, so they keep reflecting the
		/// data set that was loaded first.
		/// </summary>
		private ICoverType _coverTypeNone = null;
		private ICoverType _defaultCoverType = null;
		private CoverColorList _emptyCoverColors = null;
		private CoverColorList _frontCoverColors = null;
		private CoverColorList _backCoverColors = null;
		private PrintColorOptions _printColorOptions = null;

		#endregion

		#region Options Data Set

		public IOptionsList PrintColorOptions
		{
			get
			{
				if (_printColorOptions == null)
				{
					_printColorOptions = new PrintColorOptions(OptionsDataSet);
				}
				return _printColorOptions;
			}
		}

		public IOptionsList EmptyCoverColorOptions
		{
			get
			{
				if (_emptyCoverColors == null)
				{
					_emptyCoverColors = new CoverColorList(OptionsDataSet, CoverSideEnum.None);
				}
				return _emptyCoverColors;
			}
		}

		public virtual IOptionsList FrontCoverColorOptions
		{
			get
			{
				if (_frontCoverColors == null)
				{
					_frontCoverColors = new CoverColorList(OptionsDataSet, CoverSideEnum.Front);
				}
				return _frontCoverColors;
			}
		}

		public virtual IOptionsList BackCoverColorOptions
		{
			get
			{
				if (_backCoverColors == null)
				{
					_backCoverColors = new CoverColorList(OptionsDataSet, CoverSideEnum.Back);
				}
				return _backCoverColors;
			}
		}

		#endregion

		#region Main public interface
		public ISKUValue GetCommonSku(string commonSkuName, string defaultSkuCode)
		{
			// The name must match a CommonSKU row. If none matches, the default code is used, and
			// a null or empty default gives SKUValue.Empty.
			if (commonSkuName == null) throw new System.ArgumentNullException(nameof(commonSkuName));

			OptionsEngineDS.CommonSKURow commonSKURow = OptionsDataSet.CommonSKU.FindByCommonSkuName(commonSkuName);
			if (commonSKURow != null)
				return new SKUValue(commonSKURow.SKUValue);
			else if (defaultSkuCode == null || defaultSkuCode == string.Empty)
				return SKUValue.Empty;
			else
				return new SKUValue(defaultSkuCode);
		}

		public IBindingSelection NewBindingSelection()
		{
			return new BindingSelection();
		}

		public IBindingQuery NewBindingQuery()
		{
			return new BindingQuery();
		}

		public IPrintOptionInfo GetPrintOptionInfo(int printOptionGroupID)
		{
			OptionsEngineDS.PrintOptionGroupRow row = OptionsDataSet.PrintOptionGroup.FindByPrintOptionGroupID(printOptionGroupID);
			if (row != null)
				return new PrintOptionInfo(row);
			else
				return null;
		}

		internal IPrintOptionInfo GetPrintOptionInfo(IPrintOptionSet printOptionSet)
		{
			if (printOptionSet == null) throw new System.ArgumentNullException(typeof(IPrintOptionSet).FullName);

			// The cast throws if another IPrintOptionSet implementation is passed. The caller's
			// object is changed: unspecified values are disallowed and Validate runs before its
			// text is used as the Select filter.
			PrintOptionSet pos = (PrintOptionSet)printOptionSet;
			pos.AllowUnspecified = false;
			pos.Validate();

			string valueExpression = pos.ToString();

			OptionsEngineDS.PrintOptionGroupDataTable dtbGroups = OptionsDataSet.PrintOptionGroup;
			DataRow[] foundRows = dtbGroups.Select(valueExpression);
			// When several groups match, the first row returned by Select is used.
			if (foundRows != null && foundRows.Length > 0)
				return new PrintOptionInfo((OptionsEngineDS.PrintOptionGroupRow)foundRows[0]);
			else
				return null;
		}

		public IBindingOption GetBindingOption(int bindingOptionID)
		{
			OptionsEngineDS.BindingOptionRow row = OptionsDataSet.BindingOption.FindByBindingOptionID(bindingOptionID);
			if (row != null)
				return new BindingOption(row);
			else
				return null;
		}

		public IBindingOption GetBindingOption(IBindingQuery bindingQuery, IPrintOptionSet printOptions)
		{
			if (bindingQuery == null) throw new System.ArgumentNullException(typeof(IBindingQuery).FullName);

			// The first option whose CoverColor equals the query's is returned. Failing that, an
			// option with no cover color is returned, and if there is none of either the result is
			// ambiguous and an exception is thrown.
			IBindingOptions options = GetBindingOptions(bindingQuery, printOptions);
			if (options.Count > 1)
			{
				IBindingOption firstNullCoverColorOption = null;

				foreach (IBindingOption option in options)
				{
					if (option.CoverColor == null)
						firstNullCoverColorOption = option;

					if (option.CoverColor != null && option.CoverColor.Equals(bindingQuery.CoverColor))
						return option;
				}

				if (firstNullCoverColorOption != null)
					return firstNullCoverColorOption;
				else
					throw new System.Exception("The binding option query parameters returned more than one result.");
			}
			else if (options.Count > 0)
				return options[0];
			else
				return null;
		}

		public IBindingOptions GetBindingOptions(IBindingQuery bindingQuery, IPrintOptionSet printOptions)
		{
			if (bindingQuery == null) throw new System.ArgumentNullException(typeof(IBindingQuery).FullName);

			string valueExpression = bindingQuery.ToString();
			OptionsEngineDS.BindingOptionDataTable dtbOptions = OptionsDataSet.BindingOption;
			DataRow[] foundOptionRows = dtbOptions.Select(valueExpression);

			// This throws ArgumentNullException when printOptions is null. With no matching print
			// option group, no binding option can apply, so an empty list is returned.
			IPrintOptionInfo printOptionInfo = GetPrintOptionInfo(printOptions);

			if (printOptionInfo == null)
				return new BindingOptions(new OptionsEngineDS.BindingOptionRow[0] {});

			int matchingPrintOptionGroupID = printOptionInfo.PrintOptionGroupID;

			OptionsEngineDS.OptionUsageDataTable dtbUsagesRequired = OptionsDataSet.OptionUsage;
			FilterString usagesFilter = new FilterString();

			// Finds the OptionUsage rows for the print group; each gives a BindingOptionGroupID
			// that may be used with it.
			usagesFilter.AppendFilter(dtbUsagesRequired.PrintOptionGroupIDColumn, matchingPrintOptionGroupID);
			DataRow[] foundUsageRows = dtbUsagesRequired.Select(usagesFilter);

			OptionsEngineDS.BindingOptionGroupMapDataTable dtbOptionGroupMap = OptionsDataSet.BindingOptionGroupMap;
			FilterString groupMapFilter = new FilterString();

			foreach(OptionsEngineDS.OptionUsageRow usageRow in foundUsageRows)
			{
				// Builds one "[BindingOptionGroupID] = n" term per usage row. With usage groups 4
				// and 9, after Or() the filter is "[BindingOptionGroupID] = 4 OR
				// [BindingOptionGroupID] = 9".
				groupMapFilter.AppendFilter(dtbOptionGroupMap.BindingOptionGroupIDColumn, usageRow.BindingOptionGroupID);
			}

			groupMapFilter.Or();

			// If there are no usage rows, the filter is empty and Select returns every map row.
			DataRow[] foundOptionGroupRows = dtbOptionGroupMap.Select(groupMapFilter);

			if (foundOptionRows == null)
				foundOptionRows = new OptionsEngineDS.BindingOptionRow[0];

			// if we found more than one binding option matching the parameters, check which ones can be used with this print option
			if (foundOptionRows.Length > 1)
			{ 
				System.Collections.ArrayList matchingOptions = new System.Collections.ArrayList();

				foreach (OptionsEngineDS.BindingOptionRow optionRow in foundOptionRows)
				{
					foreach (OptionsEngineDS.BindingOptionGroupMapRow mapRow in foundOptionGroupRows)
					{
						if (mapRow.BindingOptionID == optionRow.BindingOptionID)
							if (optionRow.ColorPrinting || bindingQuery.ColorPrinting == optionRow.ColorPrinting)
							{
								matchingOptions.Add(optionRow);
							}
					}
				}

				// If no candidate passes, the original matches are kept, so the narrowing never
				// empties a non-empty result.
				if (matchingOptions.Count > 0)
				{
					foundOptionRows = (OptionsEngineDS.BindingOptionRow[])matchingOptions.ToArray(typeof(OptionsEngineDS.BindingOptionRow));
				}
			}

			return new BindingOptions((OptionsEngineDS.BindingOptionRow[])foundOptionRows);
		}

		/// <summary>
		/// Both sides use NoCover instead of None. Equal sides are returned as they are. Otherwise
		/// the pair is ordered by numeric value, so (7, 3) and (3, 7) both look up the combo row
		/// keyed (3, 7). If there is no combo, the lower ID is used.
		/// </summary>
		public CoverTypeEnum GetPricingCoverTypeID(CoverTypeEnum frontCoverTypeID, CoverTypeEnum backCoverTypeID)
		{
			if (frontCoverTypeID == CoverTypeEnum.None)
				frontCoverTypeID = CoverTypeEnum.NoCover;

			if (backCoverTypeID == CoverTypeEnum.None)
				backCoverTypeID = CoverTypeEnum.NoCover;

			if (frontCoverTypeID == backCoverTypeID)
				return frontCoverTypeID;

			int matchingCoverTypeMinID = Math.Min((int)frontCoverTypeID, (int)backCoverTypeID);
			int matchingCoverTypeMaxID = Math.Max((int)frontCoverTypeID, (int)backCoverTypeID);

			OptionsEngineDS.CoverTypeComboRow row = OptionsDataSet.CoverTypeCombo.FindByCoverTypeID1CoverTypeID2(matchingCoverTypeMinID, matchingCoverTypeMaxID);
			if (row != null)
				return (CoverTypeEnum)row.ComboCoverTypeID;
			else
				return (CoverTypeEnum)matchingCoverTypeMinID;
		}

		public bool CheckOptionsAllowed(OptionSelectionSet optionSet)
		{
			return OptionsDataFile.OptionUsageMaster.IsAvailable(optionSet);
		}

		public IBindingType GetBindingType(BindingTypeEnum bindingTypeID)
		{
			// None is treated as SpiralOnShortSide, so callers always get a binding type when that
			// row exists.
			if (bindingTypeID == BindingTypeEnum.None)
				bindingTypeID = BindingTypeEnum.SpiralOnShortSide;

			return GetBindingType((int)bindingTypeID);
		}

		public IBindingType GetBindingType(int bindingTypeID)
		{
			OptionsEngineDS.BindingTypeRow row = OptionsDataSet.BindingType.FindByBindingTypeID(bindingTypeID);
			if (row != null)
				return new BindingType(row);
			else
				return null;
		}

		public PrintColorType GetPrintColorOption(bool isBlackAndWhite)
		{
			ColorPrintEnum printColorType = isBlackAndWhite ? ColorPrintEnum.BlackAndWhite : ColorPrintEnum.Color;
			return GetPrintColorOption(printColorType);
		}

		public PrintColorType GetPrintColorOption(ColorPrintEnum printColorType)
		{
			OptionsEngineDS.PrintColorTypeRow row = OptionsDataSet.PrintColorType.FindByPrintColorTypeID((int)printColorType);
			if (row != null)
				return new PrintColorType(row);
			else
				return null;
		}

		public CoverTypeArray GetAllCoverTypes()
		{
			return new CoverTypeArray((OptionsEngineDS.CoverTypeRow[])OptionsDataSet.CoverType.Select());
		}

		public IOptionsList GetCoverColors(CoverSideEnum coverSide)
		{
			// Front and Back each return their own cached list, and any other side returns the
			// list built for CoverSideEnum.None.
			switch (coverSide)
			{
				case CoverSideEnum.Front: return FrontCoverColorOptions;
				case CoverSideEnum.Back: return BackCoverColorOptions;
				default: return EmptyCoverColorOptions;
			}
		}

		public IPrintColorType GetPrintColorType(ColorPrintEnum printColorTypeID)
		{
			// Unspecified is answered with null before any lookup.
			if (printColorTypeID == ColorPrintEnum.Unspecified)
				return null;
			OptionsEngineDS.PrintColorTypeRow row = OptionsDataSet.PrintColorType.FindByPrintColorTypeID((int)printColorTypeID);
			if (row != null)
				return new PrintColorType(row);
			else
				return null;
		}

		public CoverType GetCoverType(CoverTypeEnum coverTypeEnum)
		{
			OptionsEngineDS.CoverTypeRow row = OptionsDataSet.CoverType.FindByCoverTypeID((int)coverTypeEnum);
			if (row != null)
				return new CoverType(row);
			else
				return null;
		}

		public ICoverType CoverTypeNone
		{
			get
			{
				if (_coverTypeNone == null)
				{
					_coverTypeNone = GetCoverType(CoverTypeEnum.NoCover);
				}
				return _coverTypeNone;
			}
		}

		public ICoverType DefaultCoverType
		{
			get
			{
				if (_defaultCoverType == null)
				{
					_defaultCoverType = GetCoverType(DEFAULT_COVER_TYPE_ID);
				}
				return _defaultCoverType;
			}
		}

		public ICoverColorType DefaultFrontCoverColor
		{
			get
			{
				// Picks the front colour whose Description equals "Transparent" exactly,
				// case-sensitively; null if the list has no such entry.
				ICoverColorType retVal = null;
				IOptionsList list = GetCoverColors(CoverSideEnum.Front);
				foreach(ICoverColorType ct in list)
				{
					if(ct.Description.Equals("Transparent"))
					{
						retVal = ct;
						break;
					}
				}
				return retVal;
			}
		}

		public ICoverColorType DefaultBackCoverColor
		{
			get
			{
				// Picks the back colour whose Description equals "Black" exactly,
				// case-sensitively; null if the list has no such entry.
				ICoverColorType retVal = null;
				IOptionsList list = GetCoverColors(CoverSideEnum.Back);
				foreach(ICoverColorType ct in list)
				{
					if(ct.Description.Equals("Black"))
					{
						retVal = ct;
						break;
					}
				}
				return retVal;
			}
		}

		public CoverColorListItem GetCoverColor(int coverColorID)
		{
			OptionsEngineDS.CoverColorOptionRow row = OptionsDataSet.CoverColorOption.FindByCoverColorID(coverColorID);
			if (row != null)
				return new CoverColorListItem(row);
			else
				return null;
		}

		public CoverColorListItem GetCoverColor(System.Drawing.Color color)
		{
			// The colour's 32-bit ARGB value is the cover colour key, so only an exact ARGB match,
			// alpha included, finds a row.
			int coverColorID = color.ToArgb();
			return GetCoverColor(coverColorID);
		}

		public string GetPrintColorText(bool isBlackAndWhite)
		{
			// The name is read from whatever GetPrintColorOption returns, with no check for a
			// missing row.
			return GetPrintColorOption(isBlackAndWhite).Name;
		}

		public string GetPrintSidesText(bool isDoubleSided)
		{
			// The DoubleSided or SingleSided row's Description is returned; a missing row gives an
			// empty string.
			PrintSidesEnum printSides = isDoubleSided ? PrintSidesEnum.DoubleSided : PrintSidesEnum.SingleSided;
			OptionsEngineDS.PrintSidesTypeRow row = OptionsDataSet.PrintSidesType.FindByPrintSidesTypeID((int)printSides);
			if (row != null)
				return row.Description;
			else
				return string.Empty;
		}

		public IPaperType GetPaperType(PaperTypeEnum paperTypeID)
		{
			if (paperTypeID == PaperTypeEnum.Unspecified)
				return null;

			OptionsEngineDS.PaperTypeRow row = OptionsDataSet.PaperType.FindByPaperTypeID((int)paperTypeID);

			if (row == null)
				return null;
			else
				return new PaperType(row);
		}

		public IPaperColor GetPaperColor(PaperColorEnum paperColorID)
		{
			if (paperColorID == PaperColorEnum.Unspecified)
				return null;

			OptionsEngineDS.PaperColorRow row = OptionsDataSet.PaperColor.FindByPaperColorID((int)paperColorID);

			if (row == null)
				return null;
			else
				return new PaperColor(row);
		}

		public string GetPaperTypeText(bool isDoubleSided)
		{
			PrintSidesEnum printSides = isDoubleSided ? PrintSidesEnum.DoubleSided : PrintSidesEnum.SingleSided;
			OptionsEngineDS.PrintSidesTypeRow row = OptionsDataSet.PrintSidesType.FindByPrintSidesTypeID((int)printSides);
			if (row != null)
				return row.Description;
			else
				return string.Empty;
		}

		public IPaperSize GetPaperSize(PaperSizeEnum paperSizeID)
		{
			if (paperSizeID == PaperSizeEnum.Unspecified)
				return null;

			OptionsEngineDS.PaperSizeTypeRow row = OptionsDataSet.PaperSizeType.FindByPaperSizeID((int)paperSizeID);

			if (row == null)
				return null;
			else
				return new PaperSize(row);
		}

		public ICoverCode GetCoverCode(ICoverType coverType, ICoverColorType coverColor, IPaperSize paperSize)
		{	
			// Any missing part gives null; otherwise the lookup uses the cover type ID, the
			// colour's ColorDesc and the paper size ID.
			if (coverType == null || coverColor == null || paperSize == null)
				return null;

			return GetCoverCode(coverType.CoverTypeID,
				coverColor.ColorDesc,
				paperSize.PaperSizeID);
		}

		public ICoverCode GetCoverCode(CoverTypeEnum coverType, System.Drawing.Color coverColor, PaperSizeEnum paperSize)
		{
			// The key is the composite (cover type, ARGB colour, paper size), matching the ARGB
			// encoding used by GetCoverColor(Color).
			OptionsEngineDS.CoverCodeRow row = OptionsDataSet.CoverCode.FindByCoverTypeIDCoverColorIDPaperSizeID((int)coverType, coverColor.ToArgb(), (int)paperSize);
			if(row != null)
				return new CoverCode(row);
			else
				return null;
		}

		#endregion
	}
}
