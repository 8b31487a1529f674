using System;
using System.Threading;
using System.Diagnostics; //debug use
using System.Windows.Forms;
using Talvolia.Belmevel.Common;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// This class takes care of some of the things that used to live in the UserApplicationContext because necessary refactorings.
	/// for Belmevel V1 are not justifiable.  For the next version of Belmevel it is a good idea for someone to take sometime to 
	/// refactor the UserApplicationContext into more encapsulated and decoupled pieces of software.
	/// </summary>
	internal class Launcher
	{
		#region Construction
		
		public Launcher(Controller controller)
		{
			if (controller == null)
				throw new ArgumentNullException("controller");
			_controller = controller;
		}

		#endregion

		#region Members

		// controller to manage
		Controller _controller;

		#endregion

		#region Public Methods

		/// <summary>
		/// Launches in a new thread the Controller object set during construction.
		/// </summary>
		public void LaunchInNewThread ()
		{
			// Each controller gets its own thread and its own message loop.
			Thread t = new Thread(new ThreadStart(Launch));
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
		}

		#endregion

		#region Private Methods

		private void Launch()
		{
			// When an order may not be created, the message is shown and the thread ends without
			// starting a message loop.
			if (!Controller.CheckAllowCreateOrder())
			{
			    Controller.ShowMustBeOnlineMessage();
				_controller.ExitThread();
			}
			else
			{
				// If we don't do this the form will never be created, so the main message
				// loop will never start.
				//
				_controller.ShowOrder();

				// Main message loop, unless showing the order already ended the controller (a saved
				// order that is not found).
				if(!_controller.IsReadyToExit)
					Application.Run(_controller);
			}

			Console.WriteLine(GetType().Name + ":  Controller message loop exited.");

		}

		#endregion


	}
}
