using System;
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.Mapping
{
	/// <summary>
	/// What Locator.GetLocation hands back: OK with the chosen store and requested time, or the
	/// untouched object (DialogResult.None, no store) when the search is cancelled.
	/// </summary>
	public class LocatorResult
	{
		private DialogResult _locatorDialogResult = DialogResult.None;
		private ITalvoliaProductionLocation _talvoliaProductionLocation = null;
		private DateTime _requestedDateTime;

		public DialogResult LocatorDialogResult
		{
			get { return _locatorDialogResult; }
		}

		public ITalvoliaProductionLocation TalvoliaProductionLocation
		{
			get { return _talvoliaProductionLocation; }
		}

		public DateTime RequestedDateTime
		{
			get { return _requestedDateTime; }
			set { _requestedDateTime = value; }
		}

		internal void SetTalvoliaProductionLocation(ITalvoliaProductionLocation location)
		{
			_talvoliaProductionLocation = location;
		}

		internal void SetLocatorDialogResult(DialogResult dialogResult)
		{
			_locatorDialogResult = dialogResult;
		}
	}
}
