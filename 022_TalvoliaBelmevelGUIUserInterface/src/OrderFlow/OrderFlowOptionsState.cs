/*
 * Shows the options form for the controller's current shipment item in order flow view; Next leads
 * to the order flow preview.
 */
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The print options of a new print job.
	/// </summary>
	public class OrderFlowOptionsState : State
	{
		public OrderFlowOptionsState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmDocumentOption(controller.ShipmentItemIndex, frmDocumentOption.ViewTypeEnum.OrderFlowView);
		}

		/// <summary>
		/// Back is not overridden, so it does nothing on this first step.
		/// </summary>
		public override void Next(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowPreviewState);
		}
	}
}
