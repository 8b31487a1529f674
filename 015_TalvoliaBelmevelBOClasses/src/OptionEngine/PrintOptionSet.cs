/*
 * Mutable set of five print choices: paper type, paper color, print color, sides and size. Each
 * starts at enum value 0. FromContent fills the set from a content object, and Validate throws for
 * any choice still at 0 unless AllowUnspecified is true. IsAllOptionsSet asks
 * OptionSelectionSet.CheckIsFilterSet about each choice. ToString turns the set into a row filter
 * over the print option group table.
 */
using System;


using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	internal class PrintOptionSet : IPrintOptionSet
	{
		private bool mblnAllowUnspecified = false;
		public PrintOptionSet(bool allowUnspecified)
		{
			this.mblnAllowUnspecified = allowUnspecified;
		}
		/// <summary>
		/// This constructor leaves AllowUnspecified false, so Validate demands every choice.
		/// </summary>
		internal PrintOptionSet()
		{
		}

		public static PrintOptionSet FromContent(IContent content)
		{
			PrintOptionSet o = new PrintOptionSet();
			// If content is null, every choice stays 0.
			if(content != null)
			{
				// Both paper values are cast from their Value properties, so the numbers must
				// match the enum values.
				o.PaperType = (Interfaces.PaperTypeEnum)content.DocumentPaper.PaperType.Value;
				o.PaperColor = (Interfaces.PaperColorEnum)content.DocumentPaper.PaperColor.Value;
				o.PrintColor = content.IsBlackAndWhite ? ColorPrintEnum.BlackAndWhite : ColorPrintEnum.FullColor;
				o.PrintSides = content.IsDoubleSided ? PrintSidesEnum.DoubleSided : PrintSidesEnum.SingleSided;
				o.PaperSize = content.ContentSize;
				// A content size of Unspecified is replaced with Letter, so sets built from
				// content always have a paper size.
				if (o.PaperSize == PaperSizeEnum.Unspecified)
					o.PaperSize = PaperSizeEnum.Letter;
			}
			return o;
		}
        private Interfaces.PaperColorEnum paperColor = 0;
		public Interfaces.PaperColorEnum PaperColor
		{
			get	{ return paperColor; }
			set	{ paperColor = value; }
		}

		private Interfaces.ColorPrintEnum menmPrintColor = 0;
		public Interfaces.ColorPrintEnum PrintColor
		{
			get	{ return menmPrintColor; }
			set	{ menmPrintColor = value; }
		}

		private Interfaces.PaperSizeEnum menmPaperSize = 0;
		public Interfaces.PaperSizeEnum PaperSize
		{
			get	{	return menmPaperSize; }
			set	{	menmPaperSize = value;	}
		}

		private Interfaces.PaperTypeEnum menmPaperType = 0;
		public Interfaces.PaperTypeEnum PaperType
		{
			get	{	return menmPaperType; }
			set	{	menmPaperType = value;	}
		}

		private Interfaces.PrintSidesEnum menmPrintSides = 0;
		public Interfaces.PrintSidesEnum PrintSides
		{
			get	{	return menmPrintSides;	}
			set	{	menmPrintSides = value; }
		}

		public bool AllowUnspecified
		{
			get { return mblnAllowUnspecified; }
			set { mblnAllowUnspecified = value; }
		}

		public bool IsAllOptionsSet
		{
			// All five checks must pass; the && chain stops at the first choice that is not set.
			get { return OptionSelectionSet.CheckIsFilterSet(this.PaperType) && OptionSelectionSet.CheckIsFilterSet(this.PaperSize) && OptionSelectionSet.CheckIsFilterSet(this.PrintColor) && OptionSelectionSet.CheckIsFilterSet(this.PrintSides) && OptionSelectionSet.CheckIsFilterSet(this.PaperColor); }
		}
		public void Validate()
		{
			if (!this.AllowUnspecified)
			{
				// Checks run in a fixed order, and only the first missing choice is reported. For
				// example, with size set and type 0, the error is about the paper category.
				if (this.PaperSize == (Interfaces.PaperSizeEnum)0)
					throw new Exception("No Paper Size specified.");
				if (this.PaperType == (Interfaces.PaperTypeEnum)0)
					throw new Exception("No Paper Category specified.");
				if (this.PrintColor == (Interfaces.ColorPrintEnum)0)
					throw new Exception("No Print Color specified.");
				if (this.PrintSides == (Interfaces.PrintSidesEnum)0)
					throw new Exception("No Print Sides specification made.");
				if (this.PaperColor == (Interfaces.PaperColorEnum)0)
					throw new Exception("No Paper Type specified.");
			}
		}

		public override string ToString()
		{
			// Adds a condition for each of the five columns in turn, using the current values; how
			// FilterString handles a value of 0 is decided there.
			FilterString rowFilter = new FilterString();
			OptionsEngineDS.PrintOptionGroupDataTable tbl = OptionsEngine.DataTemplate.PrintOptionGroup;
			rowFilter.AppendFilter(tbl.PrintColorTypeIDColumn, this.PrintColor);
			rowFilter.AppendFilter(tbl.PaperSizeIDColumn, this.PaperSize);
			rowFilter.AppendFilter(tbl.PaperTypeIDColumn, this.PaperType);
			rowFilter.AppendFilter(tbl.PrintSidesTypeIDColumn, this.PrintSides);
			rowFilter.AppendFilter(tbl.PaperColorIDColumn, this.PaperColor);
			return rowFilter.ToString();
		}
	}
}
