/*
 * Preview step of the tray-started flow, paired with the options state. Each entry reloads the
 * order from the permanent file, and leaving by Close or Back saves it first, while Cancel shuts
 * down without saving.
 */
using System.Windows.Forms;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.GUI.AppUpdate;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	public class SysTrayPreviewState : StandalonePreviewState
	{
        //
        // Constructors
        //
        public SysTrayPreviewState():base(){}

        //
        // Member functions
        //
        /// <summary>
        /// Upon activation, load the order from the permanent file
        /// </summary>
        public override void Activate(Controller controller)
        {
			// Reloading before the base activation means the base runs against the order as last
			// saved, including what the options state wrote in Next.
			OrderManager.Instance.LoadFromPermanentFile();
			base.Activate(controller);
        }

        public override void Close(Controller controller) 
        {
			OrderManager.Instance.SaveToPermanentFile(true);
			controller.ActivateState(controller.ShutdownState);
        }
		public override void Back(Controller controller)
		{
			OrderManager.Instance.SaveToPermanentFile(true);
			controller.ActivateState(controller.SysTrayOptionsState);
		}

		public override void Cancel(Controller controller) 
		{
			controller.ActivateState(controller.ShutdownState);
		}
	}
}
