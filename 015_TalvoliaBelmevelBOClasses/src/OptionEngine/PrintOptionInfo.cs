/*
 * Read-only view over one print option group row. It exposes the group's ID, SKU, paper code,
 * drilling flag and the paper size, print color, paper type and sides IDs, cast straight to their
 * enums. Each getter reads the row on every access, so later changes to the row show through.
 */
using System;


using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Summary description for PrintOptionInfo.
	/// </summary>
	internal class PrintOptionInfo : IPrintOptionInfo
	{
		private OptionsEngineDS.PrintOptionGroupRow _stateDataRow;

		internal PrintOptionInfo(OptionsEngineDS.PrintOptionGroupRow drwState)
		{
			if(drwState == null)
				throw new ArgumentNullException(typeof (OptionsEngineDS.PrintOptionGroupRow).FullName);

			this._stateDataRow = drwState;
		}

		public int PrintOptionGroupID
		{
			get { return this._stateDataRow.PrintOptionGroupID; }
		}

		public ISKUValue PrintingSKU
		{
			// Each access wraps the stored SKU in a new SKUValue object.
			get { return new SKUValue(this._stateDataRow.PrintingSKU); }
		}

		public PaperSizeEnum PaperSize
		{
			get { return (PaperSizeEnum) this._stateDataRow.PaperSizeID; }
		}
		
		public ColorPrintEnum PrintColor
		{
			get { return (ColorPrintEnum) this._stateDataRow.PrintColorTypeID; }
		}

		public PaperTypeEnum PaperType
		{
			get { return (PaperTypeEnum) this._stateDataRow.PaperTypeID; }
		}

		public bool DrillingFlag
		{
			get
			{
				// A null drilling value reads as false and is not treated as an error.
				if(this._stateDataRow.IsDrillingFlagNull())
					return false;
				else
					return this._stateDataRow.DrillingFlag;
			}
		}

		public PrintSidesEnum PrintSides
		{
			get { return (PrintSidesEnum) this._stateDataRow.PrintSidesTypeID; }
		}

		public string PaperCode
		{ get { return this._stateDataRow.PaperCode; } }

		public IPaperSize GetPaperSize()
		{
			// An Unspecified size returns null without a lookup; any other size is fetched from
			// the shared OptionsEngine instance.
			if (this.PaperSize != PaperSizeEnum.Unspecified)
				return OptionsEngine.Instance.GetPaperSize(this.PaperSize);
			return null;
		}

		public override string ToString()
		{
			// Example output puts the four enum values on one line, then the paper code, SKU and
			// drilling flag each on its own line after a CRLF.
			return "[" + this.GetType().Name + "] " + PrintColor + ", " + PrintSides + ", " + PaperType + ", " + PaperSize +
				":\r\nPaper code:  " + this.PaperCode + "\r\nPrinting SKU:  " + this.PrintingSKU + "\r\nDrilling:  " + this.DrillingFlag;
		}
	}
}
