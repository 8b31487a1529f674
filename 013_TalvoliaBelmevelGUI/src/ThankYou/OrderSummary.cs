/*
 * Builds the XML data for an order's summary display. GetSummaryData copies fields from the order
 * into one OrderSummaryDS and then wraps that dataset in an XmlDataDocument. It copies the order
 * number, the billing card and address, the first document with its binding and first content's
 * print options, and the first shipment's recipient, pickup location, priority and prices. Later
 * documents, contents and shipments are not read.
 */
using System;
using System.Xml;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Classes.OptionEngine;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.GUI.ThankYou
{
	/// <summary>
	/// OrderSummary is used to display the order ticket info in the 
	/// thank you page.
	/// </summary>
	public abstract class OrderSummary
	{

		#region Static Methods

		public static System.Xml.XmlDocument GetSummaryData(IOrder order)
		{
			if (order == null)
				throw new ArgumentNullException("order");

			OrderSummaryDS ds = new OrderSummaryDS();
			ds = new OrderSummaryDS();
			OrderSummaryDS.OrderRow orderRow = ds.Order.NewOrderRow();
			orderRow.OrderNumber = order.GTN;
	
			// The row is added to the table before its fields are filled; the assignments below
			// still reach the dataset because they edit this same row object.
			ds.Order.AddOrderRow(orderRow);

			//Row for Document
			if (order.Documents.Count > 0)
			{
				IDocument document = (IDocument) order.Documents[0];
				OrderSummaryDS.DocumentRow docRow = ds.Document.NewDocumentRow();
				ds.Document.AddDocumentRow(docRow);
				docRow.Description = document.Name;

				//Row for Content
				if (document.Content.Count > 0)
				{
					IContent content = (IContent) document.Content[0];
					
					OrderSummaryDS.ContentRow contentRow = ds.Content.NewContentRow();
					// Linking the content row to the document row places it under that document
					// through the dataset's relation.
					contentRow.DocumentRow = docRow;

					ds.Content.AddContentRow(contentRow);

					// OptionsEngine turns each boolean print flag into its display text.
					contentRow.PrintColor = OptionsEngine.Instance.GetPrintColorText(content.IsBlackAndWhite);
					contentRow.PrintSides = OptionsEngine.Instance.GetPrintSidesText(content.IsDoubleSided);
					contentRow.PaperType = content.DocumentPaper.PaperType.Name;
				}
				
				docRow.BindingType = document.DocumentBinding.BindingType.Name;
				docRow.FrontCoverType = document.DocumentBinding.FrontCover.Name;
				docRow.FrontCoverColor = document.DocumentBinding.FrontCoverColor.Name;
				docRow.BackCoverType = document.DocumentBinding.BackCover.Name;
				docRow.BackCoverColor = document.DocumentBinding.BackCoverColor.Name;
				
			}
			orderRow.CCType = order.BillingInfo.CreditCard.Name;
			orderRow.CCName = order.BillingInfo.NameOnCard;
			orderRow.CCNumber = Talvolia.Belmevel.Common.Formatting.FormatCreditCardNum(order.BillingInfo.CreditCardNumber);
			// The month is zero-padded and the year is kept whole, so month 3 gives "03" followed
			// by a slash and the full year.
			orderRow.CCExp = order.BillingInfo.CCExpiration.Month.ToString("00") + "/" +
				order.BillingInfo.CCExpiration.Year;

			// The attention line is the company name if it has non-blank text, otherwise the
			// contact's full name, otherwise empty. For a company of "   ", the full name is used.
			// It is also empty when contact info is absent or not required.
			string attn = null;
			// Fill in the business/billing name & address info
			if(null != order.BillingInfo.ContactInfo && order.BillingInfo.IsContactInfoRequired) 
			{
				attn = order.BillingInfo.ContactInfo.Company;
				if (attn == null || attn.Trim() == string.Empty)
				{
					attn = order.BillingInfo.ContactInfo.FullName;
					if (attn == null)
						attn = string.Empty;
				}
				IAddress address = order.BillingInfo.ContactInfo.Address;
				if (address != null)
				{
					orderRow.BillingAddrLine1 = address.Address1;
					orderRow.BillingAddrLine2 = address.Address2;
					orderRow.BillingAddrCity = address.City;
					orderRow.BillingAddrState = address.State;
					orderRow.BillingAddrZip = address.Zip;
				}
			}
			else
				attn = string.Empty;
			orderRow.BillingAddrAttn = attn;

			// Now we'll deal with order shipment info
			if (order.Shipments.Count > 0)
			{
                Shipment shipment = (Shipment)order.Shipments[0];
				// The integer value of the shipping type enum is stored alongside its formatted
				// description.
				orderRow.ShippingTypeID  = (int)shipment.ShippingType;
				orderRow.DeliveryTypeDesc = GUIFormat.FormatDeliveryType(shipment.ShippingType);

				// Populate Recipient information
				if (shipment.Recipient != null)
				{
					orderRow.PickupByName = shipment.Recipient.FullName;
					orderRow.PickupByPhone = shipment.Recipient.Address.Phone;
					orderRow.PickupByEmail = shipment.Recipient.Address.Email;
				}

				// Populate Shipment and Production Location Information
				orderRow.Quantity = shipment.TotalQuantity;
				if (shipment.PriraVikDeliveryMethod != null)
				{
					orderRow.ShipmentPriorityName = shipment.PriraVikDeliveryMethod.Priority.Name;
					orderRow.ShipmentPriorityDesc = shipment.PriraVikDeliveryMethod.PriorityDescription;
				}
				else
				{
					// With no delivery method, both priority columns are explicitly marked null.
					orderRow.SetShipmentPriorityNameNull();
					orderRow.SetShipmentPriorityDescNull();
				}

				// The pickup location columns are first filled from the recipient. For pickup
				// orders with a production location, the block below overwrites the name, and the
				// address too when the location has one.
				if (shipment.Recipient != null)
				{
					
					orderRow.PickupLocName = shipment.Recipient.FullName;
					IAddress address = shipment.Recipient.Address ;
					if (address != null)
					{
						orderRow.PickupLocAddr1 = address.Address1;
						// An Address2 that is null or only whitespace is stored as null rather
						// than as an empty string.
						if (address.Address2 != null && address.Address2.Trim() != string.Empty)
							orderRow.PickupLocAddr2 = address.Address2;
						else
							orderRow.SetPickupLocAddr2Null();
						orderRow.PickupLocCity = address.City;
						orderRow.PickupLocState = address.State;
						orderRow.PickupLocZip = address.Zip;
						orderRow.PickupLocPhone = address.Phone;
						orderRow.PickupLocEmail = address.Email;
					}
				}
				

				if ((shipment.CurrentDeliveryMethod != null) &&
					(shipment.ShippingType == ShippingType.Pickup))
				{
					IPickupDeliveryMethod pd = shipment.PickupDeliveryMethod;
					DateTime pickupTime = pd.PickupDateAndTime;
					// "htt" gives the hour without padding plus the AM/PM marker, so 15:00 becomes
					// "3PM", followed by the long weekday, month and day form of the date.
					orderRow.PickupByDate = pickupTime.ToString("htt")
						+ " " + pickupTime.ToString("dddd, MMMM dd, yyyy");
					
					ITalvoliaProductionLocation location = pd.ProductionLocation;
					if (location != null)
					{
						orderRow.PickupLocName = location.StoreName;

						//now overwrite with Production Location specific info
						if ( (location.LocationContactInfo != null) && (location.LocationContactInfo.Address != null) )
						{
							IAddress locAddr = shipment.CurrentDeliveryMethod.ProductionLocation.LocationContactInfo.Address;
							orderRow.PickupLocAddr1 = locAddr.Address1;
							if (locAddr.Address2 != null && locAddr.Address2.Trim() != string.Empty)
								orderRow.PickupLocAddr2 =  locAddr.Address2;
							else
								orderRow.SetPickupLocAddr2Null();
							orderRow.PickupLocCity = locAddr.City;
							orderRow.PickupLocState = locAddr.State;
							orderRow.PickupLocZip = locAddr.Zip;
							orderRow.PickupLocPhone = locAddr.Phone;
							orderRow.PickupLocEmail = locAddr.Email;
						}
					}
				}

				//populate pricing
				orderRow.PriceOrder = GUIFormat.FormatPrice(shipment.PrintPrice.PrintPrice);
				// The shown discount is the sum of the volume, promo and MPP discounts, formatted
				// as one price.
				orderRow.PriceDiscount = GUIFormat.FormatPrice(shipment.PrintPrice.VolumeDiscount + shipment.PrintPrice.PromoDiscount + shipment.PrintPrice.MPPDiscount);
				orderRow.PriceSubtotal = GUIFormat.FormatPrice(shipment.PrintPrice.PrintSubtotal);
				orderRow.PriceShipping =  GUIFormat.FormatPrice(shipment.DeliveryPrice.DeliveryPrice);
				orderRow.PriceTax = GUIFormat.FormatPrice(shipment.TotalTax);
				orderRow.PriceTotal = GUIFormat.FormatPrice(shipment.TotalPrice);
			}


			// The XmlDataDocument is built over the dataset and returned as an XmlDocument, so
			// callers read the filled tables as XML.
			System.Xml.XmlDataDocument xmldoc = new XmlDataDocument(ds);

			return xmldoc;
		}
        #endregion
	}
}
