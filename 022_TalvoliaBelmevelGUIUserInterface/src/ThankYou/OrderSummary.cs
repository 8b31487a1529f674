/*
 * Builds an XML summary of the order currently held by the order manager. One order row is filled
 * with the order number, pickup or delivery details, charges and billing, and one print job row is
 * added per shipment item. The typed dataset is then wrapped as an XML document. Paper sizes are
 * turned into text by the private helper.
 */
using System;
using System.Xml;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.GUI.UserInterface.ThankYou
{
	public abstract class OrderSummary
	{
		/// <summary>
		/// Expects the order, shipment and shipment items to be loaded in the order manager
		/// already, since every section dereferences them without checks.
		/// </summary>
		public static XmlDocument SummarizeActiveOrder()
		{
			IOrder order = OrderManager.Instance.Order;
			IShipment shipment = OrderManager.Instance.Shipment;
			IROCollection shipmentItems = OrderManager.Instance.ShipmentItems;

			OrderSummaryDS ds = new OrderSummaryDS();

			// The order, details
			OrderSummaryDS.OrderRow orderRow = ds.Order.NewOrderRow();
			orderRow.OrderNumber = order.GTN;
			// The row is added before its remaining fields are set. It is the same object held by
			// the table, so later assignments still appear in the summary.
			ds.Order.AddOrderRow(orderRow);

			// Equals the number of shipment items, matching the job rows added below.
			orderRow.PrintJobCount = shipmentItems.Count;

			// Jobs
			foreach(IShipmentItem item in shipmentItems)
			{
				// Only the first content entry of each document supplies the name, paper, colours,
				// sides and size.
				IContent content = (IContent)item.Document.Content[0];
				OrderSummaryDS.PrintJobRow jobRow = ds.PrintJob.NewPrintJobRow();
				jobRow.Name = content.Name;
				// Example: a print subtotal of 15000 with 2 copies gives 15000 * 2 / 10000 = 3,
				// which is then formatted in the current culture's currency format.
				decimal subtotal = item.Document.PrintPrice.PrintSubtotal * item.NumCopies / 10000;
				jobRow.Subtotal = subtotal.ToString("C");
				jobRow.Paper = content.DocumentPaper.PaperType.Name;
				jobRow.PaperColor = content.DocumentPaper.PaperColor.Name;
				jobRow.PrintColor = content.IsBlackAndWhite ? "B/W" : "Color";
				jobRow.IsDoubleSided = content.IsDoubleSided ? "Yes" : "No";
				jobRow.Copies = item.NumCopies;
				jobRow.Collate = item.Document.Collate ? "Yes" : "No";
				jobRow.PaperSize = GetPaperSizeString(content.ContentSize);
				// A binding type decides whether covers are described; without one, binding and
				// both covers read None. Each cover present is shown as its name and colour joined
				// by " - ".
				if(item.Document.DocumentBinding.BindingType != null)
				{
					jobRow.Binding = item.Document.DocumentBinding.BindingType.Name;
					if(item.Document.DocumentBinding.HasFrontCover)
					{
						jobRow.FrontCover = item.Document.DocumentBinding.FrontCover.Name + " - " + item.Document.DocumentBinding.FrontCoverColor.Name;
					}
					else
					{
						jobRow.FrontCover = "None";
					}
					if(item.Document.DocumentBinding.HasBackCover)
					{
						jobRow.BackCover = item.Document.DocumentBinding.BackCover.Name + " - " + item.Document.DocumentBinding.BackCoverColor.Name;
					}
					else
					{
						jobRow.BackCover = "None";
					}
				}
				else
				{
					jobRow.Binding = "None";
					jobRow.FrontCover = "None";
					jobRow.BackCover = "None";
				}

				ds.PrintJob.AddPrintJobRow(jobRow);
			}
            
			// Delivery
			if(shipment.CurrentDeliveryMethod is PickupDeliveryMethod)
			{
				orderRow.PickUp = "Yes";
				orderRow.Delivery = "No";
				// Date and time come from the same pickup value, formatted separately as a long
				// date and a short time.
				orderRow.PickUpDate = shipment.PickupDeliveryMethod.PickupDateAndTime.ToLongDateString();
				orderRow.PickUpTime = shipment.PickupDeliveryMethod.PickupDateAndTime.ToShortTimeString();
				ITalvoliaProductionLocation location = shipment.PickupDeliveryMethod.ProductionLocation;
				orderRow.PickUpLocation = location.StoreName;
				orderRow.PickUpAddress = location.LocationContactInfo.Address.Address1;
				// Address2 is appended after a comma only when it is non-null and non-empty;
				// recipient and billing addresses follow the same rule.
				if(location.LocationContactInfo.Address.Address2 != null && location.LocationContactInfo.Address.Address2.Length > 0)
					orderRow.PickUpAddress += ", " + location.LocationContactInfo.Address.Address2;
				orderRow.PickUpCityStateZip = location.LocationContactInfo.Address.CityStateZip;
				orderRow.PickUpPhone = GUIFormat.FormatPhone(location.LocationContactInfo.Address.Phone) + " " + location.LocationContactInfo.Address.Extension;
				orderRow.PickUpEmail = location.LocationContactInfo.Address.Email;
				orderRow.PickupByName = order.Sender.FullName;
				orderRow.PickupByPhone = GUIFormat.FormatPhone(order.Sender.Address.Phone) + " " + order.Sender.Address.Extension;
				orderRow.PickupByEmail = order.Sender.Address.Email;
			}
			else
			{
				orderRow.PickUp = "No";
				orderRow.Delivery = "Yes";
				orderRow.DeliveryService = shipment.PriraVikDeliveryMethod.Priority.Name;
				orderRow.DeliveryServiceDescription = shipment.PriraVikDeliveryMethod.PriorityDescription;
				orderRow.DeliveryAccountNo = shipment.PriraVikDeliveryMethod.AccountNumber;
				orderRow.DeliveryName = order.Sender.FullName;
				orderRow.DeliveryPhone = GUIFormat.FormatPhone(order.Sender.Address.Phone) + " " + order.Sender.Address.Extension;
				orderRow.DeliveryEmail = order.Sender.Address.Email;
				IContact recipient = shipment.Recipient;
				orderRow.DeliveryRecipientName = recipient.FullName;
				orderRow.DeliveryRecipientCompany = recipient.Company;
				orderRow.DeliveryRecipientAddress = recipient.Address.Address1;
				if(recipient.Address.Address2 != null && recipient.Address.Address2.Length > 0)
					orderRow.DeliveryRecipientAddress += ", " + recipient.Address.Address2;
				orderRow.DeliveryRecipientCityStateZip = recipient.Address.CityStateZip;
				orderRow.DeliveryRecipientPhone = GUIFormat.FormatPhone(recipient.Address.Phone) + " " + recipient.Address.Extension;
				orderRow.DeliveryRecipientIsBusiness = recipient.Address.IsBusinessAddress ? "Yes" : "No";
			}

			// Charges
			orderRow.PriceOrder = GUIFormat.FormatPrice(shipment.PrintPrice.PrintSubtotal);
			// The three discounts are summed into one figure. Order price and total use
			// FormatPrice, while the intermediate lines use FormatSubordinatePrice.
			orderRow.PriceDiscount = GUIFormat.FormatSubordinatePrice(
				shipment.PrintPrice.VolumeDiscount +
				shipment.PrintPrice.PromoDiscount +
				shipment.PrintPrice.MPPDiscount);
			orderRow.PriceSubtotal = GUIFormat.FormatSubordinatePrice(shipment.PrintPrice.PrintPrice);
			orderRow.PriceShipping = GUIFormat.FormatSubordinatePrice(shipment.DeliveryPrice.DeliveryPrice);
			orderRow.PriceTax = GUIFormat.FormatSubordinatePrice(shipment.TotalTax);
			orderRow.PriceTotal = GUIFormat.FormatPrice(shipment.TotalPrice);

			// Billing info
			IBillingInfo billing = order.BillingInfo;
			orderRow.BillingMethod = billing.CreditCard.Name;
			orderRow.BillingCardNo = Talvolia.Belmevel.Common.Formatting.FormatCreditCardNum(billing.CreditCardNumber);
			orderRow.BillingName = billing.NameOnCard;
			// Card names starting with "PriraVik" hide the card details, and expiration and address
			// are left unset.
			if(billing.CreditCard.Name.StartsWith("PriraVik"))
				orderRow.ShowBillingInfo = false;
			else
			{
				orderRow.ShowBillingInfo = true;
				// The month is zero-padded to two digits, so month 3 becomes "03 / " followed by
				// the year.
				orderRow.BillingExpiration = billing.CCExpiration.Month.ToString("00") + " / " + billing.CCExpiration.Year;
				// Company and address are filled only when the billing contact is a Contact.
				if(billing.ContactInfo is Contact)
				{
					orderRow.BillingCompany = billing.ContactInfo.Company;
					orderRow.BillingAddress = billing.ContactInfo.Address.Address1;
					if(billing.ContactInfo.Address.Address2 != null && billing.ContactInfo.Address.Address2.Length > 0)
						orderRow.BillingAddress += ", " + billing.ContactInfo.Address.Address2;
					orderRow.BillingCityStateZip = billing.ContactInfo.Address.CityStateZip;
				}
			}

			// build and return xml doc
			return new XmlDataDocument(ds);
		}

		/// <summary>
		/// Maps a paper size to its display text, so Ltr gives "8.5 x 11". Any value without a case
		/// returns an empty string.
		/// </summary>
		private static string GetPaperSizeString(PaperSizeEnum paperSize)
		{
			string paperStr = "";
			switch(paperSize)
			{
				case PaperSizeEnum.Unspecified:
					paperStr = "Unspecified";
					break;
				case PaperSizeEnum.Ltr:
					paperStr = "8.5 x 11";
					break;
				case PaperSizeEnum.Legal:
					paperStr = "8.5 x 14";
					break;
				case PaperSizeEnum.Ledger:
					paperStr = "11 x 17";
					break;
			}
			return paperStr;
		}
	}
}
