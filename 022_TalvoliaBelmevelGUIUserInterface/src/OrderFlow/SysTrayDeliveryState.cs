using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	public class SysTrayDeliveryState : OrderFlowDeliveryState
	{
		public SysTrayDeliveryState():base(){}
        //
        // Member functions
        //
		public override void Activate(Controller controller)
		{
			// Reloads the saved order on entry so this step starts from what the previous step
			// wrote.
			OrderManager.Instance.LoadFromPermanentFile();
			base.Activate(controller);
		}

		/// <summary>
		/// Started from the queue, there is no preview of a new job to go back to: back to the queue.
		/// </summary>
		public override void Back(Controller controller)
		{
			controller.ActivateState(controller.ShutdownState);
		}
	}
}
