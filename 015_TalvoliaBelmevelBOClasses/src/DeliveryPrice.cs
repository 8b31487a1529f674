using System;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Class that represents delivery price information for an order
	/// </summary>
	public class DeliveryPrice : IDeliveryPrice
	{
		private decimal _deliveryTax = 0;
		private decimal _deliveryPrice = 0;
		private decimal _estThirdPartyDeliveryPrice = 0;
		private decimal _deliveryTotal = 0;
		private string _description = "";

		/// <summary>
		/// Every setter raises its change events unconditionally, even when the new value equals
		/// the old one.
		/// </summary>
		public event EventHandler DeliveryPriceChanged;
		public event EventHandler TotalDeliveryPriceChanged;
		public event EventHandler DeliveryPriceDescriptionChanged;
		public event EventHandler DeliveryTaxChanged;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DeliveryPrice()
		{
		}

		public decimal DeliveryTax
		{
			get { return _deliveryTax;}
			set
			{
				_deliveryTax = value;
				OnChangeEvent (DeliveryTaxChanged);
				// Tax feeds the computed total, so listeners to the total are notified as well.
				OnChangeEvent (TotalDeliveryPriceChanged);
			}
		}

		/// <summary>
		/// Returns/sets the total delivery price amount.  If _deliveryTotal hasn't been set
		/// then this will be set by adding _deliveryPrice and _deliveryTax.  If
		/// _deliveryTotal has been set then _deliveryTotal will be returned (i.e. used for 
		/// when retaining items in shoppingcart
		/// </summary>
		public decimal TotalDeliveryPrice
		{
			get 
			{
				// Zero means no explicit total was set. Price 10 plus tax 0.80 gives 10.80. An
				// explicit total of 0 cannot be stored and falls back to the sum.
				if(_deliveryTotal == 0)
					return _deliveryPrice + _deliveryTax;
				else
					return _deliveryTotal;
			}
			set
			{
				// After this is set to a non-zero value, later changes to price or tax no longer
				// affect the total returned.
				_deliveryTotal = value;
				OnChangeEvent (TotalDeliveryPriceChanged);
			}
		}

		decimal IDeliveryPrice.DeliveryPrice
		{
			get { return _deliveryPrice;}
			set
			{
				_deliveryPrice = value;
				OnChangeEvent (DeliveryPriceChanged);
				OnChangeEvent (TotalDeliveryPriceChanged);
			}
		}

		decimal IDeliveryPrice.EstThirdPartyDeliveryPrice
		{
			get { return _estThirdPartyDeliveryPrice;}
			set
			{
				// The estimate is not part of the total, yet it raises the same two events as the
				// delivery price.
				_estThirdPartyDeliveryPrice = value;
				OnChangeEvent (DeliveryPriceChanged);
				OnChangeEvent (TotalDeliveryPriceChanged);
			}
		}

		public string DeliveryPriceDescription
		{
			get	{return _description;}
			set
			{
				_description = value;
				OnChangeEvent (DeliveryPriceDescriptionChanged);
			}
		}


		/// <summary>
		/// Handlers run on the caller's thread before the setter returns.
		/// </summary>
		private void OnChangeEvent (EventHandler ev)
		{
			if (ev != null)
				ev (this, new EventArgs());
		}
	}
}
