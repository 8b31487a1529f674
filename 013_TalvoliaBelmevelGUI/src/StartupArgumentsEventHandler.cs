namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	///  Raised when Windows Forms application is running, but arguments have been passed to the Main() function.
	/// </summary>
	public delegate void StartupArgumentsEventHandler (object sender, StartupArgumentsEventArgs e);

}
