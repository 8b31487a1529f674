/*
 * Converts shipments between the business interface IShipment and the order-service Shipment type,
 * in both directions. MapShipment builds an outgoing Shipment and hands dates, contact data and
 * items to Formatters, IContactInfoMapper and IShipmentItemMapper. FillShipment copies prices and
 * items from a service reply back into an existing IShipment. ClientTag ties the two directions
 * together: MapShipment carries each shipment and item tag out, and FillShipment matches reply
 * items to local items by comparing those tags.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for IShipmentMapper.
	/// </summary>
	internal class IShipmentMapper
	{
		internal static Shipment MapShipment (IShipment shipmentToMap)
		{
			// CurrentDeliveryMethod, its ProductionLocation and Recipient are read without null
			// checks, so each must be set on the input.
			Shipment shipment = new Shipment();
            shipment.ClientTag = shipmentToMap.ClientTag;
            shipment.ProduceByDate = Formatters.ConvertDateTimeToEasDateTime(shipmentToMap.CurrentDeliveryMethod.ProduceByDate, true);
            shipment.BranchId = shipmentToMap.CurrentDeliveryMethod.ProductionLocation.StoreNumber;
            shipment.ContactInfo = IContactInfoMapper.MapContact(shipmentToMap.Recipient.Address);
            shipment.FirstName = shipmentToMap.Recipient.FirstName;
            shipment.LastName = shipmentToMap.Recipient.LastName;
            // The shipping type travels as its underlying integer value.
            shipment.ShippingType = (int) shipmentToMap.ShippingType;

			//DeliveryMethod 
			IPriraVikDeliveryMethod deliveryMethod = shipmentToMap.CurrentDeliveryMethod as IPriraVikDeliveryMethod;
			// Courier details are added only when the delivery method is an
			// IPriraVikDeliveryMethod. Any other method leaves CourierInfo as the new Shipment had
			// it.
			if (null != deliveryMethod)
			{
				shipment.CourierInfo = new CourierInfo();
				shipment.CourierInfo.CourierName = deliveryMethod.Name;
				// Priority must be set on a courier method, since both Value and CourierType are
				// read from it.
				shipment.CourierInfo.Priority = deliveryMethod.Priority.Value;
				shipment.CourierInfo.CourierType = deliveryMethod.Priority.CourierType;
				// PickupDate takes ProduceByDate as it is, while the shipment's own ProduceByDate
				// was first converted by Formatters.
				shipment.CourierInfo.PickupDate = deliveryMethod.ProduceByDate;
				shipment.CourierInfo.AccountNumber = deliveryMethod.AccountNumber;
			}

            // Map ShipmentItems
			if (null != shipmentToMap.ShipmentItems)
			{
				// The array is sized to the item count and keeps the source order. Each element is
				// cast to IShipmentItem, so an element of another type throws. A null item list
				// leaves ShipmentItems unassigned.
				shipment.ShipmentItems = new ShipmentItem[shipmentToMap.ShipmentItems.Count];
				for (int i=0; i < shipmentToMap.ShipmentItems.Count; i++)
				{
					shipment.ShipmentItems[i] = IShipmentItemMapper.MapShipmentItem((IShipmentItem) shipmentToMap.ShipmentItems[i]);
				}
            }
			
			return shipment;
		}

		internal static void FillShipment(Shipment shipmentToMap, IShipment shipmentToFill)
		{
			// Fill OrdeCost into ShipmentToFill
			if(shipmentToFill != null)
			{
				// Each price block is filled only when the target already holds that price object;
				// none is created here.
				if (shipmentToFill.DeliveryPrice != null)
				{
					shipmentToFill.DeliveryPrice.DeliveryPrice = Formatters.ConvertEASMoneyToDecimal(shipmentToMap.DeliveryCostAmount);
					shipmentToFill.DeliveryPrice.EstThirdPartyDeliveryPrice = Formatters.ConvertEASMoneyToDecimal(shipmentToMap.EstThirdPartyDeliveryCostAmount);
				}
				if (shipmentToFill.PrintPrice != null)
				{
					shipmentToFill.PrintPrice.PrintPrice = Formatters.ConvertEASMoneyToDecimal(shipmentToMap.ProductionCostAmount);
					shipmentToFill.PrintPrice.PrintTax = Formatters.ConvertEASMoneyToDecimal(shipmentToMap.ProductionTaxAmount);					
					// The discount fields go through the discount-specific converter rather than
					// ConvertEASMoneyToDecimal.
					shipmentToFill.PrintPrice.VolumeDiscount = Formatters.ConvertEASDiscountMoneyToDecimal(shipmentToMap.VolumeDiscount);
					shipmentToFill.PrintPrice.PromoDiscount = Formatters.ConvertEASDiscountMoneyToDecimal(shipmentToMap.PromoDiscount);
					shipmentToFill.PrintPrice.MPPDiscount = Formatters.ConvertEASDiscountMoneyToDecimal(shipmentToMap.MPPDiscount);
				}
				shipmentToFill.ClientTag = shipmentToMap.ClientTag;
			}
			// Fill ShipmentItem into ShipmentItemToFill
			if(shipmentToMap.ShipmentItems != null)
			{
				// Every reply item is compared with every local item, so 3 reply items and 4 local
				// ones make 12 comparisons. All local items with an equal tag are filled. Local
				// items with no match keep their values.
				for (int i = 0; i < shipmentToMap.ShipmentItems.Length; i++)     //this for loops through the OrderServices shipment items
				{
					ShipmentItem itemToMap = shipmentToMap.ShipmentItems[i];
					for (int j = 0 ; j < shipmentToFill.ShipmentItems.Count ; j++) //this for loops through the shipment items to fill
                    {
                        IShipmentItem itemToFill = shipmentToFill.ShipmentItems[j] as IShipmentItem;
                        if (itemToMap.ClientTag.Equals(itemToFill.ClientTag))
                        {
							IShipmentItemMapper.FillShipmentItem(itemToMap, itemToFill);
						}
					}
				}
			}
		}
	}
}
