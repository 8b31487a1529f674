/*
 * This option list picks its rows through an OptionSelectionSet. Reload copies the settings and
 * passes them to the OnFilterSettingsCopied hook. The usage master is filtered with the copy, and
 * the distinct option IDs in OptionIDColumnName are collected. A FilterString that matches any of
 * those IDs is built, and the shared DataView for OptionClass, sorted by SortColumnName, is
 * loaded. This runs once in the constructor and again each time the settings raise
 * SettingsChanged.
 */
using System;
using System.Data;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes.OptionEngine
{
	public abstract class FilteredOptions : OptionsList
	{

		private IOptionSelectionSet _filterSettings;

		public FilteredOptions() : this(new OptionSelectionSet()) { }

		public FilteredOptions(IOptionSelectionSet filterSettings)
		{

			if(filterSettings == null)
			{
				throw new ArgumentNullException(typeof(OptionSelectionSet).FullName);
			}

			// The cast requires the concrete OptionSelectionSet; another IOptionSelectionSet
			// implementation throws InvalidCastException. The handler also keeps this list
			// referenced by the settings object for as long as that object lives.
			_filterSettings = filterSettings;
			((OptionSelectionSet) filterSettings).SettingsChanged
				+= new EventHandler(OnFilterSettingsChanged);

			// This runs before a derived constructor's body, so overrides of OptionClass,
			// OptionIDColumnName and the hooks must not rely on fields that body sets.
			Reload();

		}

		protected virtual void OnFilterSettingsChanged(object sender, EventArgs e)
		{
			Reload();
		}

		protected internal abstract Type OptionClass {get;}

		/// <summary>
		/// Subclasses may add conditions here before the option ID condition is appended.
		/// </summary>
		protected virtual void OnNewOptionsFilter(FilterString objFilterString)
		{
			// do nothing
		}
		
		protected abstract string OptionIDColumnName {get;}

		protected virtual string SortColumnName
		{
			get
			{
				return this.OptionIDColumnName;
			}
		}

		/// <summary>
		/// The three overloads chain: option type to ID column name, column name to filtered usage
		/// entries, and entries to distinct IDs.
		/// </summary>
		internal static string[] GetOptionIDs(Type optionType, IOptionSelectionSet filterCriteria)
		{
			
			if(optionType == null)
			{
				throw new ArgumentNullException("optionType");
			}

			string strColName = OptionsDataFile.SharedInstance.GetOptionIDColumnName(optionType);

			return GetOptionIDs(filterCriteria, strColName);

		}

		internal static string[] GetOptionIDs(IOptionSelectionSet filterCriteria, string optionIDColumnName)
		{

			if(filterCriteria == null)
			{
				throw new ArgumentNullException("filterCriteria");
			}

			DetailedUsageEntries drvUsageEntries = OptionsDataFile.SharedInstance.UsageMaster.Filter(filterCriteria);

			return GetOptionIDs(drvUsageEntries, optionIDColumnName);

		}

		internal static string[] GetOptionIDs(DetailedUsageEntries usageEntries, string optionIDColumnName)
		{
			
			if(usageEntries == null)
			{
				throw new ArgumentNullException(typeof(DetailedUsageEntries).FullName);
			}

			OptionsEngineDS.OptionUsageDenormDataTable dtbUsage = usageEntries.GetState();
			DataColumn dclOptionUsage = dtbUsage.Columns[optionIDColumnName];

			System.Collections.ArrayList aList = DataCommon.SelectDistinct(dtbUsage, dclOptionUsage, true);
			// The array stays empty when no IDs are found. CopyTo into a string array needs each
			// distinct value to be a string.
			string[] arrOptionIDs = new string[aList.Count];

			if(aList.Count > 0)
			{
				arrOptionIDs = new string[aList.Count];
				aList.CopyTo(arrOptionIDs);
			}

			return arrOptionIDs;

		}

		protected virtual void Reload(OptionSelectionSet usageFilter)
		{
			
			if(usageFilter == null)
			{
				throw new ArgumentNullException(typeof(OptionSelectionSet).FullName);
			}

			FilterString objFilterString = CreateOptionsFilter(usageFilter);
			Reload(objFilterString);
			
		}

		/// <summary>
		/// Any failure is rethrown as an Exception naming this collection type and the inner
		/// exception's type and message, with the inner exception kept.
		/// </summary>
		protected virtual FilterString CreateOptionsFilter(OptionSelectionSet usageFilter)
		{
			
			try
			{
				
				string strColName = this.OptionIDColumnName;
				string[] arrOptionIDs = GetOptionIDs(usageFilter, strColName);
				FilterString objFilterString = new FilterString();
				OnNewOptionsFilter(objFilterString);
				objFilterString.AppendEqualsAny(this.OptionIDColumnName, arrOptionIDs);

				return objFilterString;

			}
			catch(Exception exc)
			{
				throw new Exception("An Unhandled exception was thrown while attempting to reload the " 
					+ this.GetType().FullName + " collection:  " 
					+ exc.GetType().FullName + " - " + exc.Message, exc);
			}
			
		}

		/// <summary>
		/// The view is taken from OptionsDataFile's shared data and replaces the list's current
		/// view through Load.
		/// </summary>
		protected virtual void Reload(FilterString filter)
		{

			DataView drvOptions = OptionsDataFile.GetSharedDataView(this.OptionClass, 
				filter, this.SortColumnName);

			Load(drvOptions);


		}

		protected virtual void OnFilterSettingsCopied(IOptionSelectionSet filterCriteria)
		{
			// do nothing
		}
		
		/// <summary>
		/// Work is done on the result of Copy, not on the shared settings, so the hook's changes
		/// reach only this reload. A failure in the hook is wrapped with the collection type name.
		/// </summary>
		protected virtual void Reload()
		{

			IOptionSelectionSet objFilter = this.OptionSelectionSet.Copy();

			if(objFilter == null)
			{
				throw new Exception("Failed to copy shared " + typeof(OptionSelectionSet).FullName
					+ " object for use by the " + this.GetType().FullName + " collection.");
			}

			try
			{
				OnFilterSettingsCopied(objFilter);
			}
			catch(Exception exc)
			{
				throw new Exception("A failure occured when the " + this.GetType().FullName 
					+ " collection attempted to process the copied " 
						+ typeof(OptionSelectionSet).FullName + " object.", exc);
			}

			// The cast needs Copy to return the concrete OptionSelectionSet.
			Reload((OptionSelectionSet) objFilter);

		}

		protected IOptionSelectionSet OptionSelectionSet
		{
			get
			{
				if(_filterSettings == null)
				{
					throw new Exception("No " + typeof(OptionSelectionSet).FullName 
						+ " object available for use by the " + this.GetType().FullName + " collection.");
				}
				else
				{
					return _filterSettings;
				}
			}
		}
		
		protected const string OPT_IN_USE_COL = "IsOptionInUse";


	}

}
