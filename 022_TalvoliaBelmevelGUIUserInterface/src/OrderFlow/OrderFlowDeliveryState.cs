/*
 * The pickup-or-delivery step of the flow: Back returns to the preview step, and Next moves on to
 * the completion step.
 */
using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;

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
			frmDelivery form = new frmDelivery();
			// The form raises PricerComplete only when pricing was not canceled, so this handler
			// also hears failed prices.
			form.PricerComplete += new PricerAsyncCompleteEventHandler(controller.PricerComplete);
			return form;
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
