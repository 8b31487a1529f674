/*
 * Presents one cover color option row as an options list item and as a cover color type, reading
 * each property straight from the wrapped row. The cover color ID serves as the item Value, as
 * CoverColorID and as the ARGB integer behind ColorDesc.
 */
using System;
using System.Data;
using System.Drawing;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class CoverColorListItem : BaseOptionsListItem, ICoverColorType
	{
		private OptionsEngineDS.CoverColorOptionRow _stateDataRow;

		#region Constructors

		private CoverColorListItem ()
		{}

		internal CoverColorListItem (OptionsEngineDS.CoverColorOptionRow drwState)
		{
			// Every accessor dereferences the row, so a null row is rejected here rather than on
			// first read.
			if (null==drwState) throw new ArgumentNullException(typeof(OptionsEngineDS.CoverColorOptionRow).FullName);
			_stateDataRow=drwState;
		}
		#endregion //Constructors

		#region Property Accessors

		public int CoverColorID
		{
			get
			{
				return _stateDataRow.CoverColorID;
			}
		}

		public override int Value
		{
			get
			{
				return _stateDataRow.CoverColorID;
			}
		}

		public override string Name
		{
			get
			{
				return _stateDataRow.ColorName;
			}
		}

		public Color ColorDesc
		{
			get
			{
				// The ID is read as a packed ARGB value; for example an ID of -65536 (0xFFFF0000)
				// yields opaque red.
				return Color.FromArgb(ToArgb());
			}
		}

		public override string Description
		{
			get
			{
				return _stateDataRow.TechnicalName;
			}
		}

		public override string GraphicName
		{
			get
			{
				return String.Empty;
			}
		}

		#endregion

		#region Methods

		public int ToArgb()
		{
			return _stateDataRow.CoverColorID;
		}
		#endregion //Methods

		#region Abstracts

		protected internal override DataTable TemplateTable
		{
			get
			{
				return OptionsEngine.DataTemplate.CoverColorOption;
			}
		}

		protected internal override DataRow OptionDataRow
		{
			get
			{
				return _stateDataRow;
			}
			set
			{
				// The cast throws InvalidCastException if any other row type is assigned.
				_stateDataRow = (OptionsEngineDS.CoverColorOptionRow)value;
			}
		}
		#endregion //Abstracts
	}
}
