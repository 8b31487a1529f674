/*
 * Holds SKUs in a Hashtable keyed by their type code, so each code appears at most once. Lookup,
 * Contains and Remove go by code, while Count, CopyTo and enumeration work over the stored values.
 * Merging another group sums amounts into entries that share a code.
 */
using System;
using System.Collections;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.BO.Resources;
using Talvolia.Belmevel.Serialization;

namespace Talvolia.Belmevel.BO.Classes {
	[XmlSerializable()]
	public class SkuGroup : ISkuGroup {
		[XmlSerializable()]
		private string					_skuGroupId			= "0";

		[XmlSerializable()]
		private string					_invoiceDiscountType = "0";

		[XmlSerializable()]
		private Hashtable				_skuList				= new Hashtable();

		public SkuGroup() {}
		#region Public Interface

		#region ICollection implementation
		public void Clear()
		{
			_skuList.Clear();
		}

		public int Count
		{
			get
			{
				return _skuList.Count;
			}
		}

		public ISku this[string skuCode]
		{
			get
			{
				return _skuList[skuCode] as ISku;
			}
		}

		public bool Contains(string skuCode)
		{
			// False both when the code is absent and when its stored value is not an ISku.
			return (this[skuCode] != null);
		}

		public string SkuGroupId 
		{
			get
			{
				return _skuGroupId;
			}
			set
			{
				_skuGroupId = value;
			}
		}

		#endregion

		public void Remove(ISku sku)
		{
			// Removing a code that is not in the group does nothing.
			if (sku != null && sku.SkuType != null)
				_skuList.Remove(sku.SkuType.Code);
		}

		public string InvoiceDiscountType
		{
			get
			{
				return _invoiceDiscountType;
			}

			set
			{
				_invoiceDiscountType = value;
			}
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException if that code is already present; use the group
		/// overload to combine duplicates.
		/// </summary>
		public void Add(ISku sku)
		{
			if (sku != null)
				_skuList.Add(sku.SkuType.Code, sku);
			else
				throw new ArgumentNullException("sku");
		}

		public ISku Add(string skuCode)
		{
			if (skuCode == null)
				throw new ArgumentNullException("skuCode");

			ISku sku = new Sku();
			sku.SkuType.Code = skuCode;

			Add(sku);
			return sku;
		}

		public void Add(ISkuGroup sourceSkuGroup) 
		{
			if (sourceSkuGroup != null) 
			{
				foreach (ISku sku in sourceSkuGroup) 
				{
					if (sku != null) 
					{
						string	alias			= sku.SkuType.Code;
						if (_skuList.ContainsKey(alias)) 
						{
							ISku			skuTemp	= _skuList[alias] as Talvolia.Belmevel.BO.Interfaces.ISku;
							if (skuTemp != null) 
							{
								// The existing object keeps its slot and gains the incoming
								// amounts, e.g. quantities 2 and 3 give 5.
								skuTemp.Impressions		+= sku.Impressions;
								skuTemp.Quantity			+= sku.Quantity;
							} 
							else 
							{
								// The key exists but holds no ISku, so the incoming SKU takes the
								// slot.
								_skuList[alias]	= sku;
							}
						} 
						else 
						{
							_skuList.Add(alias, sku);
						}
					}
				}
			}
		}

		#region ICollection implementation
		public bool		IsSynchronized
		{
			get
			{
				return _skuList.Values.IsSynchronized;
			}
		}

		public void		CopyTo(Array array, int index)
		{
			_skuList.Values.CopyTo(array, index);
		}

		public	object		SyncRoot
		{
			get
			{
				return _skuList.SyncRoot;
			}
		}

		public IEnumerator	GetEnumerator()
		{
			return _skuList.Values.GetEnumerator();
		}
		#endregion

		public override string	ToString()
		{
			string		message	= GetType().Name + "(";
			// Starting at -1 puts commas only between codes: A and B give "SkuGroup(A,B)", in
			// Hashtable enumeration order.
			int			count	= -1;
			foreach (Sku sku in this) 
			{
				count++;
				if (count > 0) 
				{
					message	+= ",";
				}
				if (sku != null && sku.SkuType != null) 
				{
					message	+= sku.SkuType.Code;
				}
			}
			message	+= ")";
			return message;
		}

		#endregion
	}
}
