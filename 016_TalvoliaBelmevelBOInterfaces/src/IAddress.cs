using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Types of addresses
	/// </summary>
	public enum AddressType
	{
	    /// <summary>
	    /// Numbering starts at 1, so default(AddressType), which is 0, matches no named member.
	    /// Code reading an unset field gets a value outside HOME and BUSINESS. IsBusinessAddress is
	    /// a separate read-only flag on the interface, and nothing here ties it to this enum value.
	    /// Appending a member means picking the next free number, 3, because HOME and BUSINESS are
	    /// fixed.
	    /// </summary>
	    HOME=1, 
		BUSINESS=2,
		Home = HOME,
		Residential = HOME,
		RESIDENTIAL = HOME,
		Business = BUSINESS
	}
	
	/// <summary>
	/// Summary description for IAddress.
	/// </summary>
	public interface IAddress
	{
		/// <summary>
		/// The first street address line.
		/// </summary>
		string Address1 {get;set;}

		/// <summary>
		/// The second street address line.
		/// </summary>
		string Address2 {get; set;}

		/// <summary>
		/// The city address line.
		/// </summary>
		string City {get;set;}

		/// <summary>
		/// The state.
		/// </summary>
		string State {get;set;}

		/// <summary>
		/// The 5-digit zip code.
		/// </summary>
		string Zip {get;set;}

		/// <summary>
		/// The zip code's ending 4 digits.
		/// </summary>
		string ZipPlus4 {get;set;}

		/// <summary>
		/// The immediate locale of the zip code.
		/// </summary>
		string Locale {get;set;}

		/// <summary>
		/// Formatted city/state/zip group.
		/// </summary>
		string CityStateZip {get;}

		/// <summary>
		/// The contact's phone number.
		/// </summary>
		string Phone {get;set;}

		/// <summary>
		/// The internal or branch extension
		/// </summary>
		string Extension {get;set;}

		/// <summary>
		/// The type of address.
		/// </summary>
		AddressType AddressType {get;set;}
		
		/// <summary>
		/// True if the address represents a business address, otherwise false.
		/// </summary>
		bool IsBusinessAddress {get;}

		/// <summary>
		/// The email address of the contact
		/// </summary>
		string Email {get;set;}

		#region Events
		/// <summary>
		/// Fires when the Address value has changed.
		/// </summary>
		event EventHandler Address1Changed;
		/// <summary>
		/// Fires when the Address value has changed.
		/// </summary>
		event EventHandler Address2Changed;
		/// <summary>
		/// Fires when the City value has changed.
		/// </summary>
		event EventHandler CityChanged; 
		/// <summary>
		/// Fires when the State value has changed.
		/// </summary>
		event EventHandler StateChanged;
		/// <summary>
		/// Fires when the Zip value has changed.
		/// </summary>
		event EventHandler ZipChanged;
		/// <summary>
		/// Fires when the ZipPlus4 value has changed.
		/// </summary>
		event EventHandler ZipPlus4Changed;
		/// <summary>
		/// Fires when the CityStateZip value has changed.
		/// </summary>
		event EventHandler CityStateZipChanged;
		/// <summary>
		/// Fires when the AddressType value has changed.
		/// </summary>
		event EventHandler AddressTypeChanged; 
		/// <summary>
		/// Fires when the Locale value has changed.
		/// </summary>
		event EventHandler LocaleChanged;
		/// <summary>
		/// Fires when the Phone value has changed.
		/// </summary>
		event EventHandler PhoneChanged;
		/// <summary>
		/// Fires when the Extension value has changed.
		/// </summary>
		event EventHandler ExtensionChanged;
		/// <summary>
		/// Fires when the Email value has changed.
		/// </summary>
		event EventHandler EmailChanged;
#endregion Events

		/// <summary>
		/// Validate that all required values are set.
		/// </summary>
		void Validate();

		/// <summary>
		/// Copies the contents of one address to the other
		/// </summary>
		/// <param name="contact">The address to copy.</param>
		void PopulateWith(IAddress contact);

		/// <summary>
		/// This returns an IAddress rather than filling the current one, unlike PopulateWith, which
		/// copies into this instance. Callers get a distinct reference to work with.
		/// </summary>
		IAddress GetWholeAddress();
	}

	/// <summary>
	/// Summary description for IAddress.
	/// </summary>
	public interface IAddressState : System.Collections.IComparer
	{
		/// <summary>
		/// The abbreviated name of the state 
		/// </summary>
		string Abbreviation {get;}			
	}
}
