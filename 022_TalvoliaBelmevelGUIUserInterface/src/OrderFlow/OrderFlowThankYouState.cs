using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The summary of the placed order. The placed order is no longer kept on close.
	/// </summary>
	public class OrderFlowThankYouState : State
	{
		public OrderFlowThankYouState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmThankYouPage(OrderManager.Instance.Order);
		}

		public override void Close(Controller controller)
		{
			OrderManager.Instance.DeletePermanentFile();
			OrderManager.Instance.DeleteTemporaryFile();
			controller.ActivateState(controller.ShutdownState);
		}
	}
}
