namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	/// <summary>
	/// Saves the recent entries and ends the program's message loop.
	/// </summary>
	public class ShutdownState : State
	{
		public ShutdownState():base(){}

		public override void Activate(Controller controller)
		{
			controller.SaveMruData();
			controller.ExitThread();
		}
	}
}
