using System.Collections;

using Talvolia.Belmevel.Serialization;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Items are kept twice: in a flat list for serialization and enumeration, and grouped by
	/// SkuCode in a hashtable for lookups. Both must be updated together.
	/// </summary>
	[XmlSerializable]
	public class PriceGrid : IPriceGrid
	{
		private ArrayList innerPriceList = new ArrayList();
		private IROCollection _clientPriceList;
		private Hashtable _skuHashtable;

		/// <summary>
		/// Initializes the PriceGrid and sets it up.
		/// </summary>
		public PriceGrid()
		{
			// Callers see a read-only wrapper over innerPriceList, so additions made through Add
			// show up in PriceGridItems without copying.
			_clientPriceList = new ROCollection(innerPriceList);
			_skuHashtable = new Hashtable();
			// innerPriceList is empty at this point, so this builds no entries; the hashtable is
			// filled only through Add.
			SetupHashtable();
		}

		/// <summary>
		/// Removes an item from the PriceGrid
		/// </summary>
		/// <param name="item">The item to remove</param>
		public void Remove(IPriceGridItem item)
		{
			// The item is removed from both the flat list and its SkuCode bucket, so GetPrice no
			// longer returns its price after removal.
			innerPriceList.Remove(item);
			ArrayList skuList = _skuHashtable[item.SkuCode] as ArrayList;
			if(skuList != null)
				skuList.Remove(item);
		}

		/// <summary>
		/// The PriceGrid contents
		/// </summary>
		[XmlSerializable]
		public IROCollection PriceGridItems
		{
			get
			{
				return _clientPriceList;
			}
		}

		/// <summary>
		/// Add a new item to the PriceGrid
		/// </summary>
		/// <param name="skuCode">The SkuCode of the item to add</param>
		/// <param name="price">The price to attach to the item</param>
		/// <param name="threshold">The threshold quantity to attach to the price</param>
		/// <returns>Returns the instantiated PriceGridItem added to the PriceGrid</returns>
		public IPriceGridItem Add(string skuCode, double price, int threshold)
		{
			IPriceGridItem newItem = new PriceGridItem();
			((PriceGridItem)newItem).SkuCode = skuCode;
			((PriceGridItem)newItem).Price = price;
			((PriceGridItem)newItem).Threshold = threshold;
			innerPriceList.Add(newItem);
			AddItemToHashtable(newItem);
			return newItem;
		}

		/// <summary>
		/// Add a new PriceGridItem to the PriceGrid
		/// </summary>
		/// <param name="item">The item to add to the PriceGrid</param>
		public void Add(IPriceGridItem item)
		{
			innerPriceList.Add(item);
			AddItemToHashtable(item);
		}

		/// <summary>
		/// Retreives the price from the PriceGrid for the SkuCode and printing quantity (<paramref name="quantity"/>)
		/// </summary>
		/// <param name="skuCode">The SkuCode to use for the price look up</param>
		/// <param name="quantity">The quantity to print</param>
		/// <returns>The price of the SkuCode with respect to the quantity</returns>
		public double GetPrice(string skuCode, int quantity)
		{
			// A SkuCode that was never added yields null here and the price falls back to 0.
			ArrayList skuList = this._skuHashtable[skuCode] as ArrayList;

			if(skuList == null)
				return 0;

			return GetVolumePrice(skuList, quantity); 
		}

		/// <summary>
		/// Gets the Volume Price for a list of SkuCodes with respect to quantity
		/// </summary>
		/// <param name="skuList">List of SkuCodes / PriceGridItems</param>
		/// <param name="quantity">Print quantity</param>
		/// <returns></returns>
		private double GetVolumePrice(ArrayList skuList, int quantity)
		{
			// A quantity below every threshold returns 0, as does an empty bucket.
			double volumePrice = 0; //we should always have a zero threshold...

			// The last item in insertion order whose threshold is at or below the quantity wins,
			// so items must be added in ascending threshold order. Example: thresholds 0, 100, 500
			// priced 10, 8, 6 give 8 for quantity 250; added as 500, 100, 0 they give 10.
			for(int j=0; j < skuList.Count; j++)
			{
				PriceGridItem tempItem = skuList[j] as PriceGridItem;

				// Items that are not PriceGridItem instances are skipped and never set the price.
				if(tempItem != null)
				{
					if(quantity >= tempItem.Threshold)
						volumePrice = tempItem.Price; //jump if bigger quantity / keep cycling until largest price is set
				}
			}

			return volumePrice;
		}

		/// <summary>
		/// Fills the internal Hashtable with SkuCodes as the Key and a list
		/// of PriceGridItems as the Value.
		/// </summary>
		private void SetupHashtable()
		{
			for(int i=0; i < innerPriceList.Count; i++)
			{
				PriceGridItem item = innerPriceList[i] as PriceGridItem;
				AddItemToHashtable(item);
			}
		}

		/// <summary>
		/// Adds an item to the Hashtable
		/// </summary>
		/// <param name="item">Item to add to the Hashtable</param>
		private void AddItemToHashtable(IPriceGridItem item)
		{
			// Duplicate items with the same SkuCode and threshold are both kept; the later one
			// wins in GetVolumePrice.
			ArrayList obj = _skuHashtable[item.SkuCode] as ArrayList;

			if(obj == null)
			{
				obj = new ArrayList();
				_skuHashtable.Add(item.SkuCode, obj);
			}

			obj.Add(item);
		}
	}
}
