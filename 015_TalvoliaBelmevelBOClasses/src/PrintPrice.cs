using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	public class PrintPrice : IPrintPrice
	{
		#region Fields
		
		private decimal _printPrice = (decimal)0;
		private decimal _totalPrintPrice = (decimal)0;
		private string _description = "";
		private decimal _volumeDiscount = (decimal)0;
		private decimal _promoDiscount = (decimal)0;
		private decimal _mppDiscount = (decimal)0;
		private decimal _printTax = (decimal)0;

		#endregion 
		
		#region Constructors & destructors
		
		public PrintPrice()
		{}

		#endregion
		#region Events

		public event EventHandler PrintPriceChanged;
		public event EventHandler VolumeDiscountChanged;
		public event EventHandler PromoDiscountChanged;
		public event EventHandler MPPDiscountChanged;
		public event EventHandler TotalPrintPriceChanged;
		public event EventHandler PrintTaxChanged;
		public event EventHandler PrintPriceDescriptionChanged;

		#endregion

		#region Properties

		#region Public properties

		/// <summary>
		/// Total of the Print Price minus discounts plus tax 
		/// </summary>
		public decimal TotalPrintPrice
		{
			get 
			{
				// Zero means no stored total, so the total is computed from its parts. Example:
				// 100 price, -10 volume, -5 promo, 0 MPP, 8 tax gives 93 when the discounts are
				// stored as negative amounts.
				if(_totalPrintPrice == (decimal)0)
				{
					// This is a hack, we should really deprecate this property not the rest.
					// we would need to change the way we save printpriceitems in a printjob.
					decimal priceTotal = _printPrice + _volumeDiscount +
						_promoDiscount + _mppDiscount +  _printTax;
					return priceTotal;
				}
				else
				{
					// DON'T USE THIS PROPERTY.....It has issues with Pub
					return _totalPrintPrice;
				}
			}
			set 
			{
				_totalPrintPrice = value;
				OnChangeEvent(this.TotalPrintPriceChanged);
			}
		}

		/// <summary>
		/// Returns the subtotal of the Print price, we have to add the discounts because they are already negative
		/// This equals our print cost. In the PurchaseGrid they call it tsp (SubTotalPrint), we call it cost.
		/// </summary>
		public decimal PrintSubtotal
		{
			// Discounts are added here as in TotalPrintPrice, since they are stored as negative
			// values. Example: 100 price with
			// discounts -10 and -5 gives a subtotal of 85.
			get { return ((IPrintPrice)this).PrintPrice + this.VolumeDiscount + this.PromoDiscount + this.MPPDiscount; }
		}                 

		/// <summary>
		/// Contains a description of the print price 
		/// </summary>
		public string PrintPriceDescription 
		{
			get { return this._description; } 
			set 
			{
				this._description = value;
				OnChangeEvent(this.PrintPriceDescriptionChanged);
			}
		}		

		/// <summary>
		/// Volume Discount on the Print - Returns negative value
		/// </summary>
		public decimal VolumeDiscount
		{
			get { return this._volumeDiscount; } 
			set 
			{
				// Discount setters raise events only on a real change, while PrintPrice, PrintTax
				// and the description raise them on every set.
				if(value != this._volumeDiscount)
				{
					this._volumeDiscount = value;
					OnChangeEvent(this.VolumeDiscountChanged);
					OnChangeEvent(this.TotalPrintPriceChanged);
				}
			}
		}
		
		/// <summary>
		/// Promo Discount on the Print - Returns negative value
		/// </summary>
		public decimal PromoDiscount
		{
			get { return this._promoDiscount; } 
			set 
			{
				if(value != this._promoDiscount)
				{
					this._promoDiscount = value;
					OnChangeEvent(this.PromoDiscountChanged);
					OnChangeEvent(this.TotalPrintPriceChanged);
				}
			}
		}

		/// <summary>
		/// MPPDiscount on the print - Returns negative value 
		/// </summary>
		public decimal MPPDiscount
		{
			get { return this._mppDiscount; } 
			set 
			{
				if(value != this._mppDiscount)
				{
					this._mppDiscount = value;
					OnChangeEvent(this.MPPDiscountChanged);
					OnChangeEvent(this.TotalPrintPriceChanged);
				}
			}
		}		

		#endregion

		#region Internal properties

		/// <summary>
		/// Price of the print price in aggregate (with client discounts taken into account)
		/// </summary>
		decimal IPrintPrice.PrintPrice 
		{
			get { return this._printPrice; }
			set 
			{ 
				this._printPrice = value; 
				OnChangeEvent(this.PrintPriceChanged);
				OnChangeEvent(this.TotalPrintPriceChanged);
			}
		}

		/// <summary>
		/// Amount of tax for the print 
		/// </summary>
		public decimal PrintTax 
		{
			get { return this._printTax; } 
			set 
			{
				this._printTax = value;
				OnChangeEvent(this.PrintTaxChanged);
				OnChangeEvent(this.TotalPrintPriceChanged);
			}
		}

		#endregion

		#endregion

		#region Private methods

		/// <summary>
		/// Each event gets its own new EventArgs, and handlers run synchronously on the setter's
		/// thread.
		/// </summary>
		private void OnChangeEvent(EventHandler ev) 
		{
			if(ev != null) 
				ev(this, new EventArgs()); 
		}

		#endregion
	}
}
