/*
 * Keeps one process-wide current order in a singleton that is created on first access; callers set
 * Order and read it back through Instance.
 */
namespace Talvolia.Belmevel.GUI.UserInterface
{
	using Talvolia.Belmevel.BO.Interfaces;
	using Talvolia.Belmevel.BO.Classes;

	public class OrderSession
	{
		private IOrder _order;
		
		private OrderSession()
		{}

		private static OrderSession _self;
		public static OrderSession Instance
		{
			get
			{
				if(_self == null)
				{
					_self = new OrderSession();
				}

				return _self;
			}
		}

		public IOrder Order
		{
			set { _order = value; }
			get { return _order; }
		}
	}
}
