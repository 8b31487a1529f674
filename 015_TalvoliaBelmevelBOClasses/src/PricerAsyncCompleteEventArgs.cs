/*
 * Carries the priced order to PriceComplete handlers, next to the Exception property set on
 * failures.
 */
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes 
{
	public class PricerAsyncCompleteEventArgs : AsyncCompleteEventArgs
	{
		#region Private Variables

		private IOrder _order = null;

		#endregion

		#region Public Properties

		public IOrder Order
		{
			get { return _order; }
			set { _order = value; }
		}

		#endregion

	}
}
