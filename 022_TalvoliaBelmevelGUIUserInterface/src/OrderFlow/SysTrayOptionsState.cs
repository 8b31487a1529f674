/*
 * Options step of the tray-started flow: the order is reloaded from the permanent file on entry
 * and saved before moving on to the preview state.
 */
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	public class SysTrayOptionsState : StandaloneOptionsState
	{
		//
		// Constructors
		//
		public SysTrayOptionsState():base(){}

		//
		// Member functions
		//
		public override void Activate(Controller controller)
		{
			OrderManager.Instance.LoadFromPermanentFile();
			base.Activate(controller);
		}

		public override void Next(Controller controller)
		{
			OrderManager.Instance.SaveToPermanentFile(true);
			controller.ActivateState(controller.SysTrayPreviewState);
		}

		/// <summary>
		/// Shuts down without saving the order to the permanent file.
		/// </summary>
		public override void Cancel(Controller controller) 
		{
			controller.ActivateState(controller.ShutdownState);
		}
	}
}
