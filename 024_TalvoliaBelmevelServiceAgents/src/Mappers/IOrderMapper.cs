using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Maps an IOrder implementing instance to an EAS Order instance, and vice-versa.
	/// </summary>
	internal class IOrderMapper
	{
		#region Internal Methods

		/// <summary>
		/// Matches documents and shipments by ClientTag, so local ClientTags must be non-null and,
		/// if duplicated, each match is filled.
		/// </summary>
		internal static void FillOrder(Order orderToMap, IOrder orderToFill)
		{
			orderToFill.GTN = orderToMap.Gtn;
			orderToFill.MinimumAllowableOrderAmount = orderToMap.MinimumAllowableOrderAmount;

			if(orderToMap.Documents != null)
			{
				foreach (Document eachDoc in orderToMap.Documents)
				{
					foreach (IDocument iDoc in orderToFill.Documents)
					{
						if (iDoc.ClientTag.Equals(eachDoc.ClientTag))
						{
							IDocumentMapper.FillDocument(eachDoc, iDoc);
						}
					}
				}
			}
			if(orderToMap.Shipments != null)
			{
				foreach (Shipment eachShip in orderToMap.Shipments)
				{
					foreach (IShipment iShip in orderToFill.Shipments)
					{
						if (iShip.ClientTag.Equals(eachShip.ClientTag))
						{
							IShipmentMapper.FillShipment(eachShip, iShip);
						}
					}
				}
			}
		}

		internal static Order MapOrder(IOrder orderToMap, IBillingInfo billingInfo, bool useCreditCard)
		{
			if(orderToMap == null)
			{
				throw new ArgumentNullException("orderToMap");
			}

			DiagnosticUtils.PersistWhenDebug(orderToMap, typeof(IOrderMapper));

			Order mappedOrder = new Order();

			// The order's ProduceByDate is also copied to every shipment below, without the
			// time-zone offset.
			mappedOrder.ProduceByDate = Formatters.ConvertDateTimeToEasDateTime(orderToMap.ProduceByDate, true);
			mappedOrder.ProofType = 5; 
			mappedOrder.PaymentCaptureTypeId = 2;
			mappedOrder.PrintJobTransmissionTypeId = 2;
			mappedOrder.OrderStatus = 1;
			mappedOrder.IsPricingVisible = true;
			mappedOrder.AffiliateCode = ConfigurationSettings.GetAffiliateCode();
			// The Modified sender is treated as the only contact along with the bypass billing flag as true
			IContact contact = orderToMap.Sender;

			if(contact != null)
			{
				// Copy(true) marks the sender as modified before mapping.
				contact.Copy(true);	//	set the SenderInfoModified flag to true so that the ASP.NET web service method will be 

				//	invoked via a web service proxy to retrieve this object instead of instantiating and constructing a local copy
				Contact contactInfo = IContactMapper.MapContact(contact);
				DiagnosticUtils.PersistWhenDebug(contactInfo, typeof(IOrderMapper));
				mappedOrder.Contact = new Contact[1];
				mappedOrder.Contact[0] = contactInfo;
			}

			mappedOrder.PromotionCode = orderToMap.PromotionCode;

			// Mapping begins here
			if(orderToMap.Documents != null)
			{
				mappedOrder.Documents = new Document[orderToMap.Documents.Count];

				for(int i = 0; i < orderToMap.Documents.Count; i++)
				{
					mappedOrder.Documents[i] = IDocumentMapper.MapDocument((IDocument)orderToMap.Documents[i]);
				}
			}

			if(orderToMap.Shipments != null)
			{
				mappedOrder.Shipments = new Shipment[orderToMap.Shipments.Count];

				for(int i = 0; i < orderToMap.Shipments.Count; i++)
				{
					mappedOrder.Shipments[i] = IShipmentMapper.MapShipment((IShipment)orderToMap.Shipments[i]);
					mappedOrder.Shipments[i].ProduceByDate = Formatters.ConvertDateTimeToEasDateTime(orderToMap.ProduceByDate, true);
				}
			}

			if(billingInfo != null)
			{
				mappedOrder.Payment = IBillingInfoMapper.MapBillingInfo(billingInfo, useCreditCard);
			}

			// A failing debug dump must not stop the order from being returned.
			try
			{
				DiagnosticUtils.PersistWhenDebug(mappedOrder, "MappedOrder", typeof(IOrderMapper));
			}
			catch
			{
			}

			return mappedOrder;
		}
		#endregion
	}
}
