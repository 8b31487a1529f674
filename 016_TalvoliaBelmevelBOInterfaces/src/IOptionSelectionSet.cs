using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Defines the delegate that must be imblemented to handle
	/// the event when the filter criteria changes.
	/// </summary>
	public delegate void FilterChangeHandler(
		object sender,
		FilterChangeEventArgs e);

	/// <summary>
	/// An interface provided by an object to return a clone, a copy, of itself.
	/// </summary>
	public interface IOptionSelectionSet
	{
		#region Events
		/// <summary>
		/// Occurs when the filter criteria has changed.
		/// </summary>
		event FilterChangeHandler AfterSettingsChanged;
		#endregion

		#region Paper Size
		/// <summary>
		/// This is one of several paired settings in this set. Where both an enum ID and an object
		/// are exposed, as with BindingTypeID/BindingType, PaperTypeID/PaperType and
		/// PaperColorID/PaperColor, they describe the same choice through two setters. Writing one
		/// is expected to be reflected in the other, so a caller need set only one. Inside
		/// BeginBatchChange/EndBatchChange, AfterSettingsChanged is held back, so several settings
		/// can change with one notification. CancelBatchChange leaves batch mode without that final
		/// notification. Once changes have been made, AcceptChanges commits them and RejectChanges
		/// restores values to the last accepted state. A handler may set
		/// FilterChangeEventArgs.Cancel to true. GetOptionChanged returns OptionType.Multiple (-1)
		/// when more than one option differs and None (0) when nothing differs. CorrectInvalid
		/// reports the single adjusted option through ICorrectedOptions.AdjustedOption.
		/// </summary>
		PaperSizeEnum PaperSize {get;set;}
		#endregion
		
		#region Cover Type
		/// <summary>
		/// The Cover type used for the price
		/// </summary>
		CoverTypeEnum PricingCoverTypeID {get;}

		/// <summary>
		/// The Cover type of the front cover.
		/// </summary>
		CoverTypeEnum FrontCoverTypeID {get;set;}

		/// <summary>
		/// The Cover type of the back cover.
		/// </summary>
		CoverTypeEnum BackCoverTypeID {get;set;}

		/// <summary>
		/// The Cover type of the front cover.
		/// </summary>
		ICoverType FrontCoverType {get;set;}

		/// <summary>
		/// The Cover type of the back cover.
		/// </summary>
		ICoverType BackCoverType {get;set;}
		#endregion


		#region Print Color
		/// <summary>
		/// The color printing selection.
		/// </summary>
		ColorPrintEnum PrintColor {get;set;}
		#endregion

		#region Print Type
		/// <summary>
		/// The number of sides to print on
		/// </summary>
		PrintSidesEnum PrintSides {get;set;}
		#endregion

		#region Binding Type
		/// <summary>
		/// The type of binding.
		/// </summary>
		BindingTypeEnum BindingTypeID {get;set;}

		/// <summary>
		/// The type of binding.
		/// </summary>
		IBindingType BindingType {get;set;}
		#endregion
		
	#region Paper Type
		/// <summary>
		/// The type of paper to be used in the printing process.
		/// </summary>
		PaperTypeEnum PaperTypeID {get;set;}

		/// <summary>
		/// The type of paper to be used in the printing process.
		/// </summary>
		IPaperType PaperType {get;set;}
		#endregion

		#region Paper Color
		/// <summary>
		/// The color of paper for the interior pages of the document.
		/// </summary>
		PaperColorEnum PaperColorID {get;set;}

		/// <summary>
		/// The color of paper for the interior pages of the document.
		/// </summary>
		IPaperColor PaperColor {get;set;}
		#endregion

		/// <summary>
		/// The total number of sheets in the document;
		/// where a sheet can consist of two pages.
		/// </summary>
		int SheetCount {get;set;}

		/// <summary>
		/// Collate property setting.
		/// </summary>
		bool Collate {get;set;}

		/// <summary>
		/// Creates a copy of itself; a clone, and returns a 
		/// Total copy of the object.
		/// </summary>
		/// <returns>Copy of the object.</returns>
		IOptionSelectionSet Copy();

		/// <summary>
		/// Copies the selected options from the source criteria to this object.
		/// </summary>
		/// <param name="sourceCriteria">Object that defines all the parameters for print pricing and orders.</param>
		void CopyFrom(IOptionSelectionSet sourceCriteria);
		
		/// <summary>
		/// Compares the current object to the specified criteria.  
		/// </summary>
		/// <param name="compareOptions">An object with the criteria to compare.</param>
		/// <returns>The type of option that is different from the specified compare options.</returns>
		OptionType GetOptionChanged(IOptionSelectionSet compareOptions);

		/// <summary>
		/// Validates the settings.
		/// </summary>
		/// <param name="requireComplete">Whether all settings have been been made at the time of validation.</param>
		/// <returns>A validation object, IOptionSetValidation.</returns>
		IOptionSetValidation Validate(bool requireComplete);

		/// <summary>
		/// Checks whether the settings are valid.
		/// </summary>
		/// <param name="requireComplete">Whether all settings have been been made at the time of validation.</param>
		/// <returns>True if the settings are valid, otherwise false.</returns>
		bool CheckIsValid(bool requireComplete);
	
		/// <summary>
		/// Checks whether the settings are valid.
		/// </summary>
		/// <returns>True if the settings are valid, otherwise false.</returns>
		bool CheckIsValid();
		
		/// <summary>
		/// Informs the object that a batch of changes to the options
		/// are coming; notification of changes suspended until EndBatchChange
		/// method is called.
		/// </summary>
		void BeginBatchChange();

		/// <summary>
		/// Renews the change notifications and fires off DataChanged events for
		/// all relevent options.
		/// </summary>
		void EndBatchChange();

		/// <summary>
		/// Resets batch edit mode.
		/// </summary>
		void CancelBatchChange();
		
		/// <summary>
		/// Commits the pending changes since the last changes have been accepted.
		/// </summary>
		bool AcceptChanges();

		/// <summary>
		/// Resets the pending changes to those properties since the last call to AcceptChanges.
		/// </summary>
		void RejectChanges();

		/// <summary>
		/// Evaluates all options for validity then changes the object's values
		/// to provide a close match a valid set of options.
		/// </summary>
		/// <returns>An object with descriptions of the value(s) and changes that were made.</returns>
		ICorrectedOptions CorrectInvalid();
	}

	/// <summary>
	/// An interface provided by an object to validate an arbitrary
	/// set of options.
	/// </summary>
	public interface IOptionSetValidation
	{
		/// <summary>
		/// Valid means usable. OptionNotSet means a value is still missing, which only matters when
		/// requireComplete is true. OptionSetInvalid means the combination of values does not work
		/// together.
		/// </summary>
		OptionSetValidity Validity{get;}
		/// <summary>
		/// This is the text that accompanies the Validity value.
		/// </summary>
		string Message{get;}
	}
}
