using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IContact.
	/// </summary>
	public interface IContact
	{
		/// <summary>
		/// The contact's first name.
		/// </summary>
		string FirstName {get; set;}

		/// <summary>
		/// The last name of the contact.
		/// </summary>
		string LastName {get; set;}

		/// <summary>
		/// The full name of the contact.
		/// </summary>
		string FullName {get; set;}
			
		/// <summary>
		/// The contact's company.
		/// </summary>
		string Company {get; set;}
				
		/// <summary>
		/// Fires when the FullName property value has changed.
		/// </summary>
		event EventHandler FullNameChanged;
		/// <summary>
		/// Fires when the FirstName property value has changed.
		/// </summary>
		event EventHandler FirstNameChanged;
		/// <summary>
		/// Fires when the LastName property value has changed.
		/// </summary>
		event EventHandler LastNameChanged;
		/// <summary>
		/// Fires when the Company property value has changed.
		/// </summary>
		event EventHandler CompanyChanged;

		/// <summary>
		/// The address information for the contact.
		/// </summary>
		IAddress Address {get;}

		/// <summary>
		/// The list (IROCollection<ContactField>) of required fields needed to be completed by the user.
		/// </summary>
		IROCollection RequiredFields {get;}

		/// <summary>
		/// Validates the contact information.
		/// </summary>
		void Validate();
		
		/// <summary>
		/// Validates the contact information and returns true if valid.
		/// </summary>
		bool CheckIsValid();

		/// <summary>
		/// Returns true if the required information is provided.
		/// </summary>
		bool HasFullAddress();

		/// <summary>
		/// Updates the all values of the current object with those of the specified object.
		/// Values that are empty; the source values are not copied (destination retains same values).
		/// </summary>
		/// <param name="contact">IContact with the new values.</param>
		void PopulateWith(IContact contact, bool fullAddressOnly);

		/// <summary>
		/// Creates and returns a duplicate of the current contact.
		/// </summary>
		/// <returns>New instance of an IContact object with the same values as the current instance.</returns>
		/// <param name="fullAddressOnly">True to copy only required address fields.</param>
		IContact Copy(bool fullAddressOnly);
	}
}
