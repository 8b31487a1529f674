/*
 * Event arguments that carry an exception for handlers to inspect; it stays null unless a caller
 * sets it.
 */
using System;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Summary description for AsyncCompleteEventArgs.
	/// </summary>

	public class AsyncCompleteEventArgs: System.EventArgs
	{
		public AsyncCompleteEventArgs()
		{

		}
		Exception _ex = null;
		public Exception Exception
		{
			get { return _ex; }
			set { _ex = value; }
		}
	}
}
