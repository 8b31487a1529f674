/*
 * The review-and-payment step of the flow: Back returns to the delivery step, and Next moves on to
 * the thank-you step.
 */
using System;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// Review and payment; Next comes once the order is placed.
	/// </summary>
	public class OrderFlowCompletionState : State
	{
		public OrderFlowCompletionState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			frmOrderCompletion form = new frmOrderCompletion();
			// PlacingOrder goes straight to the controller. State.Activate adds the Next, Back,
			// Cancel and Close routing after this form is returned.
			form.PlacingOrder += new EventHandler(controller.PlacingOrder);
			return form;
		}

		public override void Back(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowDeliveryState);
		}

		public override void Next(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowThankYouState);
		}
	}
}
