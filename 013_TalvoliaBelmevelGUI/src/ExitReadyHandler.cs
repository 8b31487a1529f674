namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Event handler for a possibly quiescent state.  If the content would allow us to exit, there are not
	/// any open connections, and lastly, the runtime is *not* on a different thread, the application will exit.
	/// </summary>
	internal delegate void ExitReadyHandler (object sender, ExitReadyEventArgs e);
}
