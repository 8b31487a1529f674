/*
 * Wraps typed option-data rows for the options engine. PrintColorType exposes one print-color row
 * as a list item, converts between ColorPrintEnum and Boolean, and lazily builds the paper types
 * allowed for its color. SKUValue holds a trimmed SKU string that converts to and from Int32.
 * SourceUsageEntry wraps one usage row, reporting its group IDs and availability, and builds the
 * mapped binding options for its binding group.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class PrintColorType:BaseOptionsListItem,IPrintColorType
	{
		private OptionsEngineDS.PrintColorTypeRow _stateDataRow;
		private	IPaperTypes			_paperTypes=null;
		#region Constructors
		/// <summary>
		/// Null is rejected here because every property reads the row directly.
		/// </summary>
		public PrintColorType(OptionsEngineDS.PrintColorTypeRow drwState):base()
		{
			if(drwState==null)
			{
				throw new ArgumentNullException(typeof(OptionsEngineDS.PrintColorTypeRow).Name);
			}
			this._stateDataRow=drwState;
		}
		#endregion
		public static Boolean GetIsColorPrint(ColorPrintEnum printColor)
		{
			return printColor==ColorPrintEnum.YesColor;
		}
		public static Boolean GetIsColorPrint(IPrintColorType printColor)
		{
			// A null instance counts as not color, so callers need no null check of their own.
			return printColor!=null && GetIsColorPrint(printColor.PrintColorID);
		}
		public static ColorPrintEnum GetColorPrintEnum(Boolean isColorPrint)
		{
			return isColorPrint?ColorPrintEnum.YesColor:ColorPrintEnum.NoColor;
		}
		#region Public Properties
		public override string Description
		{
			get
			{
				return this._stateDataRow.Description;
			}
		}

		public override string Name
		{
			get
			{
				return this.Description;
			}
		}

		public override int Value
		{
			get
			{
				return this._stateDataRow.PrintColorTypeID;
			}
		}
		/// <summary>
		/// The row's PrintColorTypeID is cast straight to the enum, so the IDs in the data must
		/// match the enum's numeric values.
		/// </summary>
		public ColorPrintEnum PrintColorID
		{
		get
		{
			return (ColorPrintEnum)this.Value;
		}
		}
		public IPaperTypes PaperTypes
		{
			get
			{
				// Built on first access and then cached. A later row swap through OptionDataRow
				// does not rebuild it, so the cached paper types keep the earlier color.
				if(this._paperTypes==null)
				{
					OptionSelectionSet optionSelections=new OptionSelectionSet();
					// Only the print color is set on the selection set, so the paper types are
					// filtered by color alone.
					optionSelections.PrintColor=this.PrintColorID;
					this._paperTypes=new PaperTypeOptions(optionSelections);
				}
				return this._paperTypes;
			}
		}

		#endregion
		#region Protected Properties
		protected internal override System.Data.DataTable TemplateTable
		{
			get
			{
				return OptionsEngine.DataTemplate.PrintColorType;
			}
		}
		protected internal override System.Data.DataRow OptionDataRow
		{
			get
			{
				return this._stateDataRow;
			}
			set
			{
				// Any row that is not a PrintColorTypeRow fails this cast with
				// InvalidCastException.
				this._stateDataRow=(OptionsEngineDS.PrintColorTypeRow)value;
			}
		}

		#endregion
	}

	#region SKUValue
	internal struct SKUValue:ISKUValue
	{
		String mstrValue;
		#region Explicit conversion operators and constructors
		public static implicit operator String(SKUValue udtSKUValue)
		{
			//Assigning from an InstanceSKU to a String is implicit and must
			//succeed.
			return udtSKUValue.ToString();
		}
		public static explicit operator Int32(SKUValue udtSKUValue)
		{
			return udtSKUValue.ToInteger();
		}
		public static explicit operator SKUValue(String FromString)
		{
			return new SKUValue(FromString);
		}
		public static explicit operator SKUValue(Int32 FromInteger)
		{
			return new SKUValue(FromInteger);
		}
		#endregion
		#region Initialization and Identification Methods
		public SKUValue(String FromString)
		{
			// A null string throws here. Otherwise the value is stored trimmed, so " A1 " becomes
			// "A1".
			this.mstrValue=FromString.Trim();
		}
		public static SKUValue Empty
		{
			get
			{
				return new SKUValue(String.Empty);
			}
		}
		public Boolean IsEmpty
		{
			get
			{
				// The null check covers a default-constructed struct, whose string field is null.
				return (this.mstrValue==null || this.mstrValue.Trim()==String.Empty);
			}
		}
		public override String ToString()
		{
			if(this.mstrValue!=null)
			{
				return this.mstrValue.Trim();
			}
			else
			{
				return String.Empty;
			}
		}
		#endregion
		#region Integer Conversion Methods
		public SKUValue(Int32 FromInteger)
		{
			this.mstrValue=FromInteger.ToString();
		}
		public Int32 ToInteger()
		{
			try
			{
				// For example, "42" parses to 42. Empty, null, non-numeric or out-of-range text
				// all fail, and every failure is rethrown below as MethodAccessException.
				return Int32.Parse(this.mstrValue.Trim());
			}
			catch
			{
				throw new MethodAccessException("Cannot covert " + this.GetType().Name +
					" to an integer value when the IsEmpty property value equals true.");
			}
		}
		#endregion
	}
	#endregion
	#region SourceUsageEntry
	///Wraps a single OptionUsageRow.
	/// <summary>
	/// Contains the source usage as specified in the OptionsEngine.xsd file. It is accessed via the OptionsEngine and is matched approrpiately to OptionSelections to determing which Binding Options are available.
	/// </summary>
	internal class SourceUsageEntry
	{
		private OptionsEngineDS.OptionUsageRow		_stateDataRow;
		#region Constructors and Data Initialization
		public SourceUsageEntry(OptionsEngineDS.OptionUsageRow drwOptionUsage)
		{
			if(drwOptionUsage==null)
			{
				throw new ArgumentNullException(typeof(OptionsEngineDS.OptionUsageRow).FullName);
			}
			this._stateDataRow=drwOptionUsage;
		}
		#endregion
		#region Public Methods
		public Int32 PrintOptionGroupID
		{
			get
			{
				return this._stateDataRow.PrintOptionGroupID;
			}
		}
		public Int32 BindingOptionGroupID
		{
			get
			{
				return this._stateDataRow.BindingOptionGroupID;
			}
		}
		public Boolean IsAvailable
		{
			get
			{
				// A null IsAvailable column reads as false. The null test comes first because
				// reading a null column through the typed accessor throws.
				return !this._stateDataRow.IsIsAvailableNull() && this._stateDataRow.IsAvailable;
			}
		}
		#endregion

		public MappedBindingOptions GetBindingOptions()
		{
			// Follows the usage row's relation to its binding group, then that group's map rows,
			// and wraps them.
			return new MappedBindingOptions(this._stateDataRow.BindingOptionGroupRow.GetBindingOptionGroupMapRows());
		}}
	#endregion
}
