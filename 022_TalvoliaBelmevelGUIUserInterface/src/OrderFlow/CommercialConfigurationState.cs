/*
 * Order-flow state that shows CommercialConfigurationForm on Activate and routes its Closed event
 * to the controller's Close. Show returns at once, and Deactivate unhooks that handler.
 */
using System;
using System.Windows.Forms;
using Talvolia.Belmevel.GUI.CommercialConfiguration.Tool;

namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// The commercial configuration: its form, until the user closes it.
	/// </summary>
	public class CommercialConfigurationState : State
	{
		private CommercialConfigurationForm _configurationForm;

		public CommercialConfigurationState():base(){}

		public override void Activate(Controller controller)
		{
			_configurationForm = new CommercialConfigurationForm();
			_configurationForm.Closed += new EventHandler(controller.Close);
			_configurationForm.Show();
		}

		public override void Deactivate(Controller controller)
		{
			// A new delegate of the same target and method compares equal, so this removes the
			// handler Activate added.
			_configurationForm.Closed -= new EventHandler(controller.Close);
			_configurationForm = null;
		}
	}
}
