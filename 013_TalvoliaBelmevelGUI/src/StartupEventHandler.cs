namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Raised when an application is starting up, or if one already exists, a new request comes in.
	/// </summary>
	public delegate void StartupEventHandler (object sender, StartupEventArgs e);


}
