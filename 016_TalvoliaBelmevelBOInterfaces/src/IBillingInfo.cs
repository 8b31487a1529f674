using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBillingInfo.
	/// </summary>
	public interface IBillingInfo
	{
		/// <summary>
		/// The name of the billee.
		/// </summary>
		string NameOnCard {get; set;}

		/// <summary>
		/// The credit card account number.
		/// </summary>
		string CreditCardNumber {get; set;}

		/// <summary>
		/// The credit card number with all but the last 4 digits replaced
		/// with X.
		/// </summary>
		string MaskedCCNumber {get;}

		/// <summary>
		/// The last day of the month the credit card is valid.
		/// </summary>
		System.DateTime CCExpiration {get; set;}
		
		/// <summary>
		/// The credit card enumeration value and text name.
		/// </summary>
		ICreditCard CreditCard {get; set;}

		/// <summary>
		/// The billee's contact name and address
		/// </summary>
		IContact ContactInfo {get; set;}

		/// <summary>
		/// True if the contact information is required.
		/// </summary>
		bool IsContactInfoRequired { get; }

		/// <summary>
		/// Reference Number is a string value that identifies 
		/// a customer's employee or account number.
		/// </summary>
		string ReferenceNumber  {get;set;}
		
		/// <summary>
		/// A discount code.
		/// </summary>
		string DiscountCode  {get;set;}

				
		/// <summary>
		/// Validates the billing info.
		/// </summary>
		void Validate(bool validateAccountInfo);

		/// <summary>
		/// Validates the billing info without validating the account info.
		/// </summary>
		void Validate();
		
		/// <summary>
		/// Checks the state of the billing info, but doesn't raise any exceptions.
		/// </summary>
		/// <param name="validateAccountInfo">True to also validate account info (such as CC info).</param>
		/// <returns>True if valid, otherwise false.</returns>
		bool CheckIsValid(bool validateAccountInfo);

		/// <summary>
		/// Checks the state of the billing info without validating the account info, 
		/// but doesn't raise any exceptions.
		/// </summary>
		/// <returns>True if valid, otherwise false.</returns>
		bool CheckIsValid();

		/// <summary>
		/// Adds/updates the current billing info to the cache.
		/// </summary>
		void WriteToCache();

		/// <summary>
		/// Removes billing info from the cache.
		/// </summary>
		void RemoveFromCache();

		/// <summary>
		/// Gets previously entered billing info, in most-recently-used order.
		/// </summary>
		/// <returns>A collection of IBillingInfo.</returns>
		ICollection GetRecentBillingInfo();
	}
}
