/*
 * Holds a copy of a given option selection set together with the option that was adjusted, which
 * callers read back through AdjustedOption.
 */
using System;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public class CorrectedOptionSet : OptionSelectionSet, ICorrectedOptions
	{
		private OptionType _adjustedOption;

		internal CorrectedOptionSet(IOptionSelectionSet optionSet, OptionType adjustedOption) : base()
		{
			// A null set is rejected before copying, so CopyFrom always receives a real source.
			if (null == optionSet)
				throw new ArgumentNullException("optionSet");

			this.CopyFrom(optionSet);
			this.AcceptChanges();
			_adjustedOption = adjustedOption;
		}

		public OptionType AdjustedOption
		{
			get
			{
				return _adjustedOption;
			}
		}
	}
}
