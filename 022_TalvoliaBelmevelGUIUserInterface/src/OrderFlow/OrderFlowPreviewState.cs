using System.Windows.Forms;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The preview of a new print job. On a private install the job joins the queued order
	/// and the queue takes over; otherwise the flow goes on to delivery.
	/// </summary>
	public class OrderFlowPreviewState : State
	{
		public OrderFlowPreviewState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmDocumentPreview(controller.ShipmentItemIndex, frmDocumentPreview.ViewTypeEnum.OrderFlowView);
		}

		public override void Back(Controller controller)
		{
			controller.ActivateState(controller.OrderFlowOptionsState);
		}

		public override void Next(Controller controller)
		{
			if (ConfigurationSettings.IsPrivateInstall)
			{
				OrderManager.Instance.LoadAndMerge();
				OrderManager.Instance.SaveToPermanentFile();
				if (controller.NetworkConnected)
				{
					controller.ShowSysTrayInstructions();
				}
				else
				{
					controller.DisplayOfflineWarning();
				}
				controller.ActivateState(controller.ShutdownState);
			}
			else
			{
				controller.ActivateState(controller.OrderFlowDeliveryState);
			}
		}
	}
}
