/*
 * Builds an order-service Payment from billing info, choosing the payment type from the card
 * state. With no usable card it records type 0; card type 0 records type 4 with a fixed expiry;
 * any other card records type 1 with that card type. Null billing yields a blank Payment. Contact
 * details go through IContactInfoMapper.
 */
using System;
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Maps a BillingInfo object implementing IBillingInfo to an EAS Payment object.
	/// </summary>
	internal class IBillingInfoMapper
	{
		#region Internal Methods

		private const int NDC_TYPE = 7;

		internal static Payment MapBillingInfo(IBillingInfo billingToMap, bool useCreditCard)
		{
			Payment mappedBilling = new Payment();
			if (billingToMap != null)
			{
				// Zero-pads the month to two digits: March gives "03", December gives "12".
				mappedBilling.ExpirationMonth = billingToMap.CCExpiration.Month < 10 ? "0" + billingToMap.CCExpiration.Month.ToString() : billingToMap.CCExpiration.Month.ToString();
				mappedBilling.ExpirationYear = billingToMap.CCExpiration.Year.ToString();

				int cardType = -1;
				// cardType stays -1 unless useCreditCard is true and CheckIsValid passes.
				if(useCreditCard && billingToMap.CheckIsValid())
				{
					// Bill with the credit card only if it has been validated and useCreditCard is true
					cardType = billingToMap.CreditCard.Value;
				}

				// Card type 0 overrides the expiry to month "12" of the current year plus four,
				// and skips the discount code.
				if (cardType == 0)
				{
					mappedBilling.PaymentType = 4;
					mappedBilling.CardType = -1;
					mappedBilling.ExpirationMonth = "12";
					mappedBilling.ExpirationYear = Convert.ToString(DateTime.Now.Year + 4);				
				}
				else
				{
					if(cardType == -1)
					{
						mappedBilling.PaymentType = 0;
					}
					else
					{
						mappedBilling.PaymentType = 1;
						mappedBilling.CardType = cardType;
					}

					// DiscountCode must be non-null here; a non-empty code is attached as an
					// NDC_CARD custom field of type NDC_TYPE.
					if(billingToMap.DiscountCode.Length > 0) // set the discount code if there is one (gets ignored if not valid)
					{
						mappedBilling.CustomField = new CustomField();
						mappedBilling.CustomField.CustomName = "NDC_CARD"; 
						mappedBilling.CustomField.Type = NDC_TYPE; 
						mappedBilling.CustomField.CustomValue = billingToMap.DiscountCode;
					}
				}
				mappedBilling.AccountNumber = billingToMap.CreditCardNumber;
				mappedBilling.CasPoNumber = billingToMap.ReferenceNumber;
				mappedBilling.BillToName = billingToMap.NameOnCard;

				IContact billingContact = billingToMap.ContactInfo;
				// When the contact or its address is missing, ContactInfo stays unset and only a
				// trace line is written.
				if(billingContact != null && billingContact.Address != null)
				{
					mappedBilling.ContactInfo = IContactInfoMapper.MapContact(billingContact.Address);
				}
				else
				{
					System.Diagnostics.Trace.WriteLine("No billing contact information to map in " + typeof(IBillingInfoMapper).Name + ".");
				}

				DiagnosticUtils.PersistWhenDebug(billingToMap, typeof(IBillingInfoMapper));
			}

			DiagnosticUtils.PersistWhenDebug(mappedBilling, typeof(IBillingInfoMapper));

			return mappedBilling;
		}
		#endregion
	}
}
