/*
 * Holds the caller's binding choices, sheet count and color printing flag, and turns them into a
 * row filter string over the options engine's BindingOption table. ToString adds one condition for
 * each value that is set: binding type, pricing cover type, an inclusive sheet count range, a
 * cover color and a color printing restriction. The binding selection is created in the
 * constructor and recreated lazily if it is ever null.
 */
using System;
using System.Drawing;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{

	public class BindingQuery : IBindingQuery
	{
		/// <summary>
		/// Zero marks an unset sheet count, and IsSheetCountSet treats any count at or below it as
		/// unset.
		/// </summary>
		public  const int NULL_SHEET_COUNT = 0;


		#region Private data members

		private BindingSelection _bindingSelection;
		private int _sheetCount;
		private bool _colorPrinting;

		#endregion



		#region Constructor & destructor

		public BindingQuery()
		{
			_bindingSelection = new BindingSelection();
			_sheetCount = NULL_SHEET_COUNT;
		}

		#endregion

		#region Public properties


		internal Talvolia.Belmevel.BO.Classes.OptionEngine.BindingSelection BindingSelection
		{
			get 
			{ 
				if (_bindingSelection == null) 
				{
					_bindingSelection = new BindingSelection();
				} 

				return _bindingSelection; 
			}
		}

		IBindingSelection IBindingQuery.BindingSelection
		{
			get { return BindingSelection; }
		}

		
		public bool IsSheetCountSet
		{
			get { return _sheetCount > NULL_SHEET_COUNT; }
		}

		public void ResetSheetCount()
		{
			_sheetCount = NULL_SHEET_COUNT;
		}


		public int SheetCount
		{
			get { return _sheetCount; } 
			set { _sheetCount = value; }
		}
		

		public bool ColorPrinting
		{
			get { return _colorPrinting; } 
			set { _colorPrinting = value; }
		}

		
		public ICoverColorType CoverColor
		{
			get
			{
				// A transparent front color takes priority, then a transparent back color.
				// Otherwise the color of whichever cover is chosen is used, front first, and null
				// is returned when neither cover is chosen.
				if (_bindingSelection.FrontCoverColor.ColorDesc == System.Drawing.Color.Transparent)
				{
					return (_bindingSelection.FrontCoverColor);
				}
				else if (_bindingSelection.BackCoverColor.ColorDesc == Color.Transparent)
				{
					return (_bindingSelection.BackCoverColor);
				}
				else if (_bindingSelection.HasFrontCover)
				{
					return (_bindingSelection.FrontCoverColor);
				}
				else if (_bindingSelection.HasBackCover)
				{
					return (_bindingSelection.BackCoverColor);
				}
				else
				{
					return null;
				}
			}
		}

		#endregion


		#region Public methods


		public override string ToString()
		{

    
			FilterString strFilter = new FilterString();

			OptionsEngineDS.BindingOptionDataTable dtBindingOption = 
				OptionsEngine.DataTemplate.BindingOption;

			// Unspecified leaves binding type out of the filter so every type matches.
			if (BindingSelection.BindingTypeID != BindingTypeEnum.Unspecified)
			{
				strFilter.AppendFilter(dtBindingOption.BindingTypeIDColumn, BindingSelection.BindingTypeID);
			}



			CoverTypeEnum coverPrice = BindingSelection.PricingCoverTypeID;
			
			if (coverPrice != CoverTypeEnum.Unspecified)
			{
				strFilter.AppendFilter(dtBindingOption.CoverTypeIDColumn, coverPrice);
			}


			
			if (IsSheetCountSet)
			{
				// Min < n + 1 and Max > n - 1 give Min <= n <= Max for whole numbers. For 50
				// sheets, an option with Min 1 and Max 50 matches, while one with Max 49 does not.
				strFilter.AppendLessThan(dtBindingOption.MinSheetCountColumn.ColumnName, _sheetCount + 1);
				strFilter.AppendGreaterThan(dtBindingOption.MaxSheetCountColumn.ColumnName, _sheetCount - 1);
			}



			// When no cover color applies, color is left out of the filter, so options of every
			// color match.
			ICoverColorType coverColor = CoverColor;
			if (coverColor != null)
			{
				string strCoverColorID = coverColor.CoverColorID.ToString();
				strFilter.AppendFilter(dtBindingOption.CoverColorIDColumn.ColumnName, strCoverColorID, strCoverColorID);
			}


			// Color printing admits only options that support it. Without it, options with either
			// value match.
			if (_colorPrinting)
			{
				strFilter.AppendEqualsAny(dtBindingOption.ColorPrintingColumn.ColumnName, 
					new String[] {"true"});
			}
			else
			{
				strFilter.AppendEqualsAny(dtBindingOption.ColorPrintingColumn.ColumnName, 
					new String[] {"true", "false"});
			}



			return strFilter.ToString();
		}
		#endregion
	}
}
