using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.Queue
{
	/// <summary>
	/// Start of the queue program. The main program starts it each time it shows the queue and
	/// then posts its message to the window of that title, so a second start leaves the message
	/// to the queue already running and ends.
	/// </summary>
	public class Program
	{
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string className, string windowName);

		/// <summary>
		/// The title of QueueForm, which the main program's Controller looks for too.
		/// </summary>
		const string QUEUE_WINDOW_TITLE = "File, Print PriraVik Evnezo's (SM) Print Jobs";

		[STAThread]
		static void Main()
		{
			if (FindWindow(null, QUEUE_WINDOW_TITLE) != IntPtr.Zero)
				return;

			Application.EnableVisualStyles();
			QueueComponent queue = new QueueComponent();
			queue.LoadQueue();
			Application.Run();
		}
	}
}
