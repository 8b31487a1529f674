using System;
using System.Data;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	/// <summary>
	/// Provides detailed information on a set of paper color option(s)
	/// </summary>
	[OptionClass(OptionType.PaperColor, "PaperColor")]
	public class PaperColor : BaseOptionsListItem, IPaperColor
	{

		// private data members
		OptionsEngineDS.PaperColorRow _stateDataRow;

		// default constructor
		public PaperColor()
		{
		}

		// copy constructor
		public PaperColor(OptionsEngineDS.PaperColorRow stateDataRow)
		{
			// The row holds all state for this item, so a null row is rejected at once rather than
			// failing on first property access.
			if (stateDataRow == null)
				throw new ArgumentNullException(typeof(OptionsEngineDS.PaperColorRow).FullName);

			_stateDataRow = stateDataRow;
		}

		public int PaperColorID
		{
			get { return _stateDataRow.PaperColorID; }
		}

		public override string Name
		{
			get { return _stateDataRow.Name; }
		}

		public override int Value
		{
			get { return _stateDataRow.PaperColorID; }
		}

		public override string Description
		{
			get { 
				// The null test is on Description, so a null Description yields an empty string
				// instead of reaching the Description getter.
				return _stateDataRow.IsNull("Description") ? string.Empty: _stateDataRow.Description; 
			}
		}

		public override string ToString()
		{
			return Name;
		}

		protected internal override DataRow OptionDataRow
		{
			get { return _stateDataRow; }
			// The cast throws if the row given is not a PaperColorRow.
			set { _stateDataRow = (OptionsEngineDS.PaperColorRow)value; }
		}


		protected internal override DataTable TemplateTable
		{
			get { return OptionsEngine.DataTemplate.PaperColor; }
		}
	}
}
