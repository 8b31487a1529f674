// The order services of the stand-in (see StandIn.cs): times, the price grid and order pricing
// from the offline pricing grid and prices.txt. Money goes over the wire as longs with four
// implied decimals.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using Talvolia.Belmevel.Web.Services;

namespace Talvolia.Belmevel.ServiceStandIn
{
	public partial class StandIn
	{
		// PriraVik orders placed after this time of day ship the next day.
		private static readonly TimeSpan CUTOFF = new TimeSpan(17, 0, 0);

		// SKU code -> the SkuWrapper tiers, lowest threshold first.
		private Hashtable skuTiers = new Hashtable();
		private ArrayList priceGrid = new ArrayList();
		private Hashtable deliveryPrices = new Hashtable();
		private Hashtable taxRates = new Hashtable();
		private double minimumOrder;
		private long packingPrice;
		private int lastOrderNumber;

		/// <summary>
		/// The SKU prices come from the offline pricing grid of 015 (PricingGrid.xml), the rest from
		/// prices.txt.
		/// </summary>
		private void LoadPrices()
		{
			XmlDocument grid = new XmlDocument();
			grid.Load(DataFile("PricingGrid.xml"));
			foreach (XmlNode item in grid.SelectNodes("/*/*[SkuCode]"))
			{
				SkuWrapper tier = new SkuWrapper();
				tier.SkuCode = item["SkuCode"].InnerText;
				tier.Threshold = int.Parse(item["Threshold"].InnerText);
				tier.Price = Money(item["Price"].InnerText);
				if (skuTiers[tier.SkuCode] == null)
					skuTiers[tier.SkuCode] = new ArrayList();
				ArrayList tiers = (ArrayList)skuTiers[tier.SkuCode];
				int at = 0;
				while (at < tiers.Count && ((SkuWrapper)tiers[at]).Threshold < tier.Threshold)
					at++;
				if (at < tiers.Count && ((SkuWrapper)tiers[at]).Threshold == tier.Threshold)
					continue;
				tiers.Insert(at, tier);
				priceGrid.Add(tier);
			}
			foreach (string line in System.IO.File.ReadAllLines(DataFile("prices.txt")))
			{
				string[] f = line.Split('|');
				if (f[0] == "delivery")
					deliveryPrices[f[1] + "|" + f[2]] = Money(f[3]);
				else if (f[0] == "tax")
					taxRates[f[1]] = decimal.Parse(f[2], CultureInfo.InvariantCulture);
				else if (f[0] == "packing")
					packingPrice = Money(f[1]);
				else if (f[0] == "minimum")
					minimumOrder = double.Parse(f[1], CultureInfo.InvariantCulture);
			}
		}

		private static long Money(string dollars)
		{
			return (long)Math.Round(decimal.Parse(dollars, CultureInfo.InvariantCulture) * 10000);
		}

		public SynchronizationData GetSynchronizationData()
		{
			CheckTicket();
			DateTime now = DateTime.Now;
			SynchronizationData data = new SynchronizationData();
			data.CurrentTime = now.ToString("s");
			data.PriraVikBranchCurrentTime = now.ToString("s");
			data.PriraVikCutOffTime = (now.TimeOfDay < CUTOFF ? now.Date : now.Date.AddDays(1)).Add(CUTOFF).ToString("s");
			return data;
		}

		public SkuWrapper[] GetPricingGrid(string clientVersion, string clientId)
		{
			CheckTicket();
			return (SkuWrapper[])priceGrid.ToArray(typeof(SkuWrapper));
		}

		public Order PriceOrder(Order order, string clientVersion, string clientId)
		{
			CheckTicket();
			if (order.PromotionCode != null && order.PromotionCode.Length > 0)
				throw new PromotionNotFoundException();

			foreach (Document document in Items(order.Documents))
				PriceDocument(document);
			foreach (Shipment shipment in Items(order.Shipments))
			{
				long production = 0, volumeDiscount = 0;
				foreach (ShipmentItem item in Items(shipment.ShipmentItems))
				{
					long undiscounted = PriceDocument(item.Document);
					production += item.Quantity * item.Document.Price;
					volumeDiscount += item.Quantity * (undiscounted - item.Document.Price);
				}
				shipment.ProductionCostAmount = production;
				shipment.VolumeDiscount = volumeDiscount;
				shipment.PromoDiscount = 0;
				shipment.MPPDiscount = 0;
				string state = shipment.ContactInfo == null ? null : shipment.ContactInfo.StateProvince;
				decimal rate = state != null && taxRates[state] != null ? (decimal)taxRates[state] : 0;
				shipment.ProductionTaxAmount = (long)Math.Round(production * rate / 100);
				int priority = shipment.CourierInfo == null ? 0 : shipment.CourierInfo.Priority;
				object delivery = deliveryPrices[shipment.ShippingType + "|" + priority];
				if (delivery == null)
					throw new DataValidationException(new string[] { "No delivery of type " + shipment.ShippingType + " with priority " + priority + "." });
				// Shipping billed to the user's own courier account is estimated, not charged; packing is.
				bool ownAccount = shipment.CourierInfo != null && shipment.CourierInfo.AccountNumber != null && shipment.CourierInfo.AccountNumber.Trim().Length > 0;
				shipment.DeliveryCostAmount = ownAccount ? packingPrice : (long)delivery;
				shipment.EstThirdPartyDeliveryCostAmount = ownAccount ? (long)delivery : 0;
			}
			order.MinimumAllowableOrderAmount = minimumOrder;
			return order;
		}

		public Order SubmitOrder(Order order, string clientVersion, string clientId)
		{
			PriceOrder(order, clientVersion, clientId);
			ArrayList missing = new ArrayList();
			foreach (Document document in Items(order.Documents))
			{
				foreach (PrintableFile file in Items(document.PrintableFiles))
				{
					if (file.FileServiceId == null || Uploaded(file.FileServiceId) == null)
						missing.Add("The file " + file.OriginalFileName + " was not uploaded.");
				}
			}
			if (missing.Count > 0)
				throw new DataValidationException((string[])missing.ToArray(typeof(string)));

			lock (orders)
			{
				order.Identifier = ++lastOrderNumber;
				order.Gtn = "GTN" + DateTime.Now.ToString("yyyyMMdd") + order.Identifier.ToString("00000");
				orders[order.Gtn] = new object[] { order, requestStatistics };
			}
			return order;
		}

		/// <summary>
		/// Prices each SKU of the document at the tier its quantity reaches, sets the document's
		/// price for one copy, and returns that price at the undiscounted (lowest tier) prices.
		/// </summary>
		private long PriceDocument(Document document)
		{
			long price = 0, undiscounted = 0;
			if (document.SKUGroup == null || document.SKUGroup.SKU == null)
				return 0;
			foreach (SKU sku in document.SKUGroup.SKU)
			{
				ArrayList tiers = sku.SKUType == null ? null : (ArrayList)skuTiers[sku.SKUType.Code];
				if (tiers == null)
					throw new DataValidationException(new string[] { "Unknown SKU " + (sku.SKUType == null ? "" : sku.SKUType.Code) + "." });
				sku.BaseRetailPrice = ((SkuWrapper)tiers[0]).Price;
				sku.UnitPrice = sku.BaseRetailPrice;
				foreach (SkuWrapper tier in tiers)
				{
					if (sku.Quantity >= tier.Threshold)
						sku.UnitPrice = tier.Price;
				}
				sku.TotalCost = sku.UnitPrice * sku.Quantity;
				sku.SkuDiscount = 0;
				sku.InvoiceDiscount = 0;
				sku.SkuDiscountType = (int)(sku.UnitPrice < sku.BaseRetailPrice ? SKUDiscountTypeCode.GENERIC : SKUDiscountTypeCode.NONE);
				price += sku.TotalCost;
				undiscounted += sku.BaseRetailPrice * sku.Quantity;
			}
			document.Price = price;
			return undiscounted;
		}

		private static IEnumerable Items(IEnumerable list)
		{
			return list == null ? new object[0] : list;
		}
	}
}
