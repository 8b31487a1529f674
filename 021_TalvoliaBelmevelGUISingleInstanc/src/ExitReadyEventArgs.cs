/*
 * Carries one Acknowledged flag for ExitReadyHandler subscribers; it starts false until a handler
 * sets it.
 */
namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	internal class ExitReadyEventArgs
	{
		public ExitReadyEventArgs() {}

		private bool _acknowledged	= false;
		public bool	Acknowledged
		{
			get {return _acknowledged;}
			set {_acknowledged = value;}
		}
	}

	internal delegate void ExitReadyHandler(object sender, ExitReadyEventArgs e);
}
