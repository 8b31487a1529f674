/*
 * Keeps three estimated cost figures for a print job and derives a discount and two totals from
 * them. Each setter stores a value only when it differs from the current one, then raises its own
 * changed event followed by EstimatedTotalCostChanged.
 */
using System;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes{
	public class EstimatedPrintPrice : IEstimatedPrintPrice
	{
		#region Private Instance Members
		/// <summary>
		/// All three costs start at zero, so every derived figure is zero until a setter runs.
		/// </summary>
		private decimal _estimatedPrintingCost = 0;
		private decimal _estimatedBindingCost = 0;
		private decimal _estimatedUndiscountedPrintingCost = 0;
		#endregion

		public EstimatedPrintPrice()
		{
		}

		#region events
		private EventHandler EstimatedPrintingCostChangedEvent;
		public event EventHandler EstimatedPrintingCostChanged
		{
			add
			{
				EstimatedPrintingCostChangedEvent += value;
			}
			remove
			{
				EstimatedPrintingCostChangedEvent -= value;
			}
		}

		private EventHandler EstimatedBindingCostChangedEvent;
		public event EventHandler EstimatedBindingCostChanged
		{
			add
			{
				EstimatedBindingCostChangedEvent += value;
			}
			remove
			{
				EstimatedBindingCostChangedEvent -= value;
			}
		}

		private EventHandler EstimatedTotalCostChangedEvent;
		public event EventHandler EstimatedTotalCostChanged
		{
			add
			{
				EstimatedTotalCostChangedEvent += value;
			}
			remove
			{
				EstimatedTotalCostChangedEvent -= value;
			}
		}

		private EventHandler EstimatedUndiscountedPrintingCostChangedEvent;
		public event EventHandler EstimatedUndiscountedPrintingCostChanged
		{
			add
			{
				EstimatedUndiscountedPrintingCostChangedEvent += value;
			}
			remove
			{
				EstimatedUndiscountedPrintingCostChangedEvent -= value;
			}
		}
		#endregion

		#region Public Properties
		public decimal EstimatedBindingCost
		{
			get{return _estimatedBindingCost;}
			set
			{
				if (value != _estimatedBindingCost)
				{
					_estimatedBindingCost = value;
					OnChangeEvent(EstimatedBindingCostChangedEvent);
					OnChangeEvent(EstimatedTotalCostChangedEvent);
				}
			}
		}

		public decimal EstimatedPrintingCost
		{
			get{return _estimatedPrintingCost;}
			set
			{
				if (value!=_estimatedPrintingCost)
				{
					_estimatedPrintingCost = value;
					OnChangeEvent(EstimatedPrintingCostChangedEvent);
					OnChangeEvent(EstimatedTotalCostChangedEvent);
				}
			}
		}

		public decimal EstimatedUndiscountedPrintingCost
		{
			get{return _estimatedUndiscountedPrintingCost;}
			set
			{
				if (value != _estimatedUndiscountedPrintingCost)
				{
					_estimatedUndiscountedPrintingCost = value;
					// EstimatedTotalCost depends on this value, so a total-changed event follows.
					OnChangeEvent(this.EstimatedUndiscountedPrintingCostChangedEvent);
					OnChangeEvent(EstimatedTotalCostChangedEvent);
				}
			}
		}

		/// <summary>
		/// For example, an undiscounted printing cost of 10.00 and a printing cost of 8.00 give a
		/// discount of 2.00; the result is negative if the printing cost is the higher of the two.
		/// </summary>
		public decimal EstimatedDiscount
		{
			get{return this.EstimatedUndiscountedPrintingCost - this.EstimatedPrintingCost;}
		}


		/// <summary>
		/// Uses the undiscounted printing cost: 10.00 plus a binding cost of 3.00 gives 13.00.
		/// </summary>
		public decimal EstimatedTotalCost
		{
			get{return  this.EstimatedUndiscountedPrintingCost + this.EstimatedBindingCost;}
		}

		/// <summary>
		/// Same sum with the discounted printing cost: 8.00 plus 3.00 binding gives 11.00, which is
		/// the total minus the discount.
		/// </summary>
		public decimal EstimatedDiscountedCost
		{
			get{return  this.EstimatedPrintingCost + this.EstimatedBindingCost;}
		}

		#endregion		

		#region Private Methods

		private void OnChangeEvent(EventHandler ev)
		{
			if (ev != null)
			{
				// EventArgs.Empty is a shared instance, so no argument object is created per
				// event; nothing is invoked when no handler is subscribed.
				ev(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
