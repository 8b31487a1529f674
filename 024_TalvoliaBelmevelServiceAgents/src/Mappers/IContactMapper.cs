using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Abstracts the BelmevelMappingObjects.Contact object from EAS to the ServiceAgent Data Access Layer.
	/// </summary>
	internal class IContactMapper
	{
		/// <summary>
		/// Contact.Address is passed on without a check, so it must not be null.
		/// </summary>
		internal static Contact MapContact(IContact contactToMap)
		{
			Contact mappedContact = new Contact();
			mappedContact.ContactInfo = IContactInfoMapper.MapContact(contactToMap.Address);
			mappedContact.CompanyName = contactToMap.Company;
			mappedContact.FirstName = contactToMap.FirstName;
			mappedContact.LastName = contactToMap.LastName;
			// Every mapped contact gets precedence 1.
			mappedContact.Precedence = 1; // Default - temp
			return mappedContact;
		}

	}
}
