/*
 * Presents one typed paper-size row as an option item. Both Value and PaperSizeID come from the
 * row's PaperSizeID, Description comes from the row, and Name and GraphicName are always empty.
 * TemplateTable points at the shared paper-size template table.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	[Serializable(), OptionClass(OptionType.PaperSize, "PaperSizeType")]
	public class PaperSize : BaseOptionsListItem, IPaperSize
	{
		private OptionsEngineDS.PaperSizeTypeRow _stateDataRow = null;

        public PaperSize(OptionsEngineDS.PaperSizeTypeRow stateDataRow)
		{
			if (stateDataRow == null)
			{
				throw new ArgumentNullException(typeof(OptionsEngineDS.PaperSizeTypeRow).FullName);
			}
			_stateDataRow = stateDataRow;
		}

		public PaperSizeEnum PaperSizeID
		{
			// The integer ID is cast straight to the enum, so an ID with no matching member still
			// passes through as a bare number.
			get { return (PaperSizeEnum)_stateDataRow.PaperSizeID; }
		}

		public override string	Description
		{
			get { return _stateDataRow.Description; }
		}

		public override string	Name
		{
			get	{ return string.Empty; }
		}

		public override string	GraphicName
		{
			get	{ return string.Empty; }
		}

		public override int	Value
		{
			get	{ return _stateDataRow.PaperSizeID; }
		}
		
		protected internal override DataTable TemplateTable
		{
			get	{ return OptionsEngine.DataTemplate.PaperSizeType; }
		}

		protected internal override DataRow OptionDataRow
		{
			get { return _stateDataRow; }
			// The cast throws InvalidCastException if the row is not a PaperSizeTypeRow.
			set { _stateDataRow = (OptionsEngineDS.PaperSizeTypeRow)value; }
		}
	}
}
