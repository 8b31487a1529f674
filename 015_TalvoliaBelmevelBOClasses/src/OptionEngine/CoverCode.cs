/*
 * Wraps one cover code row from the options engine data set and exposes that row's code string
 * through the ICoverCode interface.
 */
using System;
using System.Drawing;

using Talvolia.Belmevel.BO.Interfaces;


namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	internal class CoverCode : ICoverCode
	{
		#region "Local Members"

		/// <summary>
		/// Set once by the constructor and never replaced, so every Code read comes from the same
		/// row.
		/// </summary>
		private OptionsEngineDS.CoverCodeRow _stateDataRow = null;

		#endregion
		#region "Constructors"
		internal CoverCode(OptionsEngineDS.CoverCodeRow stateDataRow) : base()
		{
			// Rejecting null here lets Code read the row without its own check; the exception
			// names the row type's full name rather than the parameter.
			if (null == stateDataRow)
				throw new ArgumentNullException(typeof (OptionsEngineDS.CoverCodeRow).FullName);
			_stateDataRow = stateDataRow;
		}
		#endregion
		#region "Properties"
		public CoverTypeEnum CoverTypeID
		{
			get
			{
				return default(CoverTypeEnum);
			}
		}
		public Color CoverColor
		{
			get
			{
				return new Color();
			}
		}
		public PaperSizeEnum PaperSizeID
		{
			get
			{
				return default(PaperSizeEnum);
			}
		}
		public string Code
		{
			get
			{return _stateDataRow.CoverCode;}
		}
		#endregion
	}
}
