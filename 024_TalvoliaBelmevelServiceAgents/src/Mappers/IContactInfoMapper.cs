/*
 * Copies an IAddress into an order-service ContactInfo, renaming where the two sides differ (Zip
 * to PostalCode, State to StateProvince, Extension to PhoneExtension) and casting the address type
 * enum to its int id. A null address throws NullReferenceException on the first read.
 */
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Abstracts the BelmevelMappingObjects.ContactInfo object from EAS to the ServiceAgent Data Access Layer.
	/// </summary>
	internal class IContactInfoMapper
	{
		#region Internal Methods
		internal static ContactInfo MapContact(IAddress contactInfoToMap)
		{
			ContactInfo mappedContactInfo = new ContactInfo();
			mappedContactInfo.AddressLine1 = contactInfoToMap.Address1;
			mappedContactInfo.AddressLine2 = contactInfoToMap.Address2;
			mappedContactInfo.AddressTypeId = (int)contactInfoToMap.AddressType;
			mappedContactInfo.City = contactInfoToMap.City;
			mappedContactInfo.Email = contactInfoToMap.Email;
			mappedContactInfo.Locale = contactInfoToMap.Locale;
			mappedContactInfo.Phone = contactInfoToMap.Phone;
			mappedContactInfo.PhoneExtension = contactInfoToMap.Extension;
			mappedContactInfo.PostalCode = contactInfoToMap.Zip;
			mappedContactInfo.StateProvince = contactInfoToMap.State;
			return mappedContactInfo;
		}
		#endregion
	}
}
