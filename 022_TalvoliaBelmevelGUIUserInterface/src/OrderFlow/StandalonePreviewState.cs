using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The preview of a job of an existing order.
	/// </summary>
	public class StandalonePreviewState : State
	{
		public StandalonePreviewState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmDocumentPreview(controller.ShipmentItemIndex, frmDocumentPreview.ViewTypeEnum.StandaloneView);
		}

		public override void Back(Controller controller)
		{
			controller.ActivateState(controller.StandaloneOptionsState);
		}
	}
}
