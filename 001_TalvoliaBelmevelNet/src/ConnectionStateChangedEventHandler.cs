using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Delegate providing for the definition of the ConnectionStateChanged event that 
	/// can be published by an IConnectionWatcher object.
	/// </summary>
	public delegate void ConnectionStateChangedEventHandler(object sender, ConnStateEventArgs e);
}
