/*
 * Presents one typed paper-type row as an option item with Value from PaperTypeID and Name and
 * Description from the row. Only code inside the assembly can create one. PaperTypeArray creates
 * them on demand.
 */
using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	[Serializable(), OptionClass(OptionType.PaperType, "PaperType")]
	public class PaperType : BaseOptionsListItem, IPaperType
	{
		private OptionsEngineDS.PaperTypeRow _stateDataRow	= null;
		
		internal PaperType(OptionsEngineDS.PaperTypeRow drwState)
		{
			if (drwState == null)
			{
                throw new ArgumentNullException(typeof(OptionsEngineDS.PaperTypeRow).Name);
			}

			_stateDataRow = drwState;
		}

		private PaperType()
		{
		}

		public override string Description
		{
			get
			{
				// Reading a null column on a typed row throws, so the null check comes first and
				// null becomes an empty string.
				if (!_stateDataRow.IsDescriptionNull())
				{
					return _stateDataRow.Description;
				}
				return string.Empty;
			}
		}

		public override string Name
		{
			get	{ return _stateDataRow.Name; }
		}

		public override int Value
		{
			get	{ return _stateDataRow.PaperTypeID; }
		}

		/// <summary>
		/// Returning Name makes list controls and string formatting show the paper type's name.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		protected internal override DataTable TemplateTable
		{
			get	{ return OptionsEngine.DataTemplate.PaperType; }
		}

		protected internal override DataRow OptionDataRow
		{
			get { return _stateDataRow; }
			// The cast throws InvalidCastException if the row is not a PaperTypeRow.
			set { _stateDataRow = (OptionsEngineDS.PaperTypeRow)value; }
		}
	}
}
