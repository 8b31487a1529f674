/*
 * Gives each contact and address field a code from 0 to 14, then adds alias names that reuse those
 * codes. FieldName turns any code into a display label.
 */
namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Fields of a contact and its address.
	/// </summary>
	public enum ContactField
	{
		/// <summary>
		/// Only codes 0 through 14 are distinct fields, and every later member is an alias that
		/// compares equal to its base field.
		/// </summary>
		FirstName = 0,
		LastName = 1,
		FullName = 2,
		Company = 3,
		Address1 = 4,
		Address2 = 5,
		City = 6,
		State = 7,
		Zip = 8,
		ZipPlus4 = 9,
		Locale = 10,
		Phone = 11,
		Extension = 12,
		Email = 13,
		CityStateZip = 14,
		FIRST_NAME = FirstName,
		LAST_NAME = LastName,
		CONTACT_NAME = FullName,
		/// <summary>
		/// For example, Name equals FullName, since both have the value 2.
		/// </summary>
		Name = FullName,
		COMPANY = Company,
		STREET_1 = Address1,
		Address = Address1,
		AddressStreetAddress = Address1,
		STREET_2 = Address2,
		CITY = City,
		AddressCity = City,
		STATE = State,
		StateOrProvince = State,
		AddressState = State,
		ZIP = Zip,
		AddressPostalCode = Zip,
		ZIPPLUS4 = ZipPlus4,
		LOCALE = Locale,
		PHONE = Phone,
		PhoneNo = Phone,
		PHONE_EXT = Extension,
		PhoneExt = Extension,
		EMAIL = Email,
		Contact_Email = Email,
		CityState = CityStateZip,
		Location = CityStateZip
	}

	/// <summary>
	/// Utility class to manipulate IContact objects.
	/// </summary>
	public class ContactFields
	{
		/// <summary>
		/// Converts the field enumerated value to a human-readable string.
		/// </summary>
		/// <param name="field">ContactField enum.</param>
		/// <returns>Field name.</returns>
		public static string FieldName(ContactField field)
		{
			// Cases match on the value, so aliases reach their base case.
			// FieldName(ContactField.PhoneNo) returns "Phone".
			switch (field)
			{
				case ContactField.FirstName:
					return "First Name";

				case ContactField.LastName:
					return "Last Name";

				case ContactField.FullName:
					return "Name";

				case ContactField.Company:
					return "Company";

				case ContactField.Address1:
					return "Street Address";

				// This returns the same label as Address1, so the two cannot be told apart by
				// label.
				case ContactField.Address2:
					return "Street Address";

				case ContactField.City:
					return "City";

				case ContactField.State:
					return "State";

				case ContactField.Zip:
					return "Zip";

				case ContactField.ZipPlus4:
					return "Zip +4";

				case ContactField.Locale:
					return "Locale";

				case ContactField.Phone:
					return "Phone";

				case ContactField.Extension:
					return "Phone Extension";
						
				case ContactField.Email:
					return "Email Address";

				// CityStateZip (14) and its aliases land here, as does a cast such as
				// (ContactField)99, giving "Unknown".
				default:
					return "Unknown";
			}
		}
	}
}
