using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// Pickup or delivery of the order.
	/// </summary>
	public class OrderFlowDeliveryState : State
	{
		public OrderFlowDeliveryState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmDelivery();
		}

		public override void Back(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowPreviewState);
		}

		public override void Next(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowCompletionState);
		}
	}
}
