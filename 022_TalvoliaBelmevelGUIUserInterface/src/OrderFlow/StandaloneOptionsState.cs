using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The print options of a job of an existing order.
	/// </summary>
	public class StandaloneOptionsState : State
	{
		public StandaloneOptionsState():base(){}

		protected override Form CreateForm(Controller controller)
		{
			return new frmDocumentOption(controller.ShipmentItemIndex, frmDocumentOption.ViewTypeEnum.StandaloneView);
		}

		public override void Next(Controller controller)
		{
			controller.ActivateState(controller.StandalonePreviewState);
		}
	}
}
