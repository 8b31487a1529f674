using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics; //debug use

using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.GUI.SingleInstanceFramework;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// This class understands how to ensure that only one controller and thread is created per request
	/// for printing.  It subclasses UserApplicationContext which is an opaque Windows Forms Application
	/// from the client's, e.g. DC GUI Application, perspective.
	/// </summary> 
	internal class SingleInstance : UserApplicationContext
	{

		#region Construction

		static SingleInstance()
		{
			// Only the first controller in this application domain initializes, re-inits on each call 
			// to ProcessPrintRequest if this member is null.  The key is a file content name, the value can be
			// either an <see cref="Controller"/> instance or a <see cref="WeakReference"/> to an
			// <see cref="Controller"/> instance.
			_controllers = new Hashtable();
		}

		internal SingleInstance()
		{
			StartupArguments += new StartupArgumentsEventHandler(SingleInstance_StartupArguments);
			_mainThread = System.Threading.SynchronizationContext.Current;
		}

		#endregion

		#region Members

		//Class-level, because we only need one instance of this on a per-application domain basis
		//Key is the "source document id" and value is the Controller.
		//static because this is an n-to-1 controller-SingleInstance relationship
		private static Hashtable _controllers;

		//Guards _controllers, which is used from the main thread and from controller threads.
		private static readonly object _controllersLock = new object();

		// The main thread, whose message loop the application's exit ends; the controllers finish on
		// their own threads.
		private static System.Threading.SynchronizationContext _mainThread;

		#endregion

		#region Private Methods

		/// <summary>
		/// To ensure completes GUI round trips  before exiting but cannot do that if I
		/// return back to main execution.
		/// </summary>
		static void ProcessPrintRequest(GUIStartupArguments startupArgs)
		{

			if (startupArgs == null) {
				throw new ArgumentNullException("startupArgs");
			}

			Controller c;
			lock (_controllersLock) {
			if (_controllers == null)
				_controllers = new Hashtable();

			object x;
			
			// An entry may hold a Controller or a WeakReference to one. A reference that has been
			// collected counts as no controller, so a new one is launched.
			if(_controllers.ContainsKey(startupArgs.SourceDocumentID)) {
				x = _controllers[startupArgs.SourceDocumentID];
				if(x is WeakReference) {
					WeakReference wRef = (WeakReference)x;
					if(wRef != null && wRef.IsAlive)
						c = (Controller)wRef.Target;
					else
						c = null;
				}
				else if(x is Controller) {
					c = (Controller)x;
				}
				else
					c = null;
			}
			else
				c = null;
			}

			if(c == null) {
				LaunchNewControllerThread (startupArgs);
			}
			else {
				// A repeated request for the same document goes to the running controller instead
				// of opening a second one.
				c.ReceiveDuplicate(startupArgs);
			}

		}

		private static void LaunchNewControllerThread(GUIStartupArguments startupArgs)
		{
			if (startupArgs == null)
				throw new ArgumentNullException("startupArgs");

			Controller c = new Controller(startupArgs);
			// Hashtable.Add throws on a duplicate key. This is reached only when the existing
			// entry is missing, dead or not a Controller.
			lock (_controllersLock) { _controllers.Add(startupArgs.SourceDocumentID, c); }
			c.ThreadExit += new EventHandler(handleControllerExit);
			Launcher l = new Launcher(c);
			l.LaunchInNewThread();
		}

		#endregion

		#region Main entry point 

		/// <summary>
		/// Entry point (main method) for this application.  The GUI application should still have 
		/// its own entry point with special entry point characteristics, and the GUI application may
		/// always launch this app by calling into it.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			Application.EnableVisualStyles();

			// Application.DoEvents runs before the context starts, handling any messages already
			// queued.
			Application.DoEvents();

			UserApplicationContext.Run(args, typeof (SingleInstance));

		}

		#endregion

		#region Event Handlers

		private void SingleInstance_StartupArguments(object sender, StartupArgumentsEventArgs e)
		{
		
			// only hook first application exit up
			if (e.NewInstance) 
			{
				Application.ApplicationExit += new EventHandler(handleApplicationExit);
				
				if(Diagnostics.InDiagnosticMode)
				{
					Diagnostics.DefaultInstance.StartTraceLogFile();
				}
			}

			GUIStartupArguments gArgs = new Talvolia.Belmevel.GUI.GUIStartupArguments(e);
			ProcessPrintRequest(gArgs);

		}

		// A controller is done, checking if its ready to exit now...
		private static void handleControllerExit(object sender, EventArgs e)
		{
			ExitIfReady();
		}

		private void handleApplicationExit(object sender, EventArgs e)
		{
			Diagnostics.StopTraceLogFile();
		}


		private static void ExitIfReady()
		{
			bool exit;
			lock (_controllersLock)
			{
			if (_controllers != null && _controllers.Count > 0)
			{

					// The keys are copied first because entries are removed from the table inside
					// the loop.
					object[] items = new object[_controllers.Keys.Count];
					_controllers.Keys.CopyTo(items, 0);
					Controller c;
					foreach(object i in items) {
						// Entries that are not a live Controller (including WeakReferences) are
						// dropped; controllers not yet ready to exit are kept.
						c = (_controllers[i] as Controller);
						if (c != null) 
						{
							if (c.IsReadyToExit)
							{
								_controllers.Remove(i);
								c.Dispose();
							}
						}
						else
						{
							_controllers.Remove(i);
						}
					}
					

			}
			exit = _controllers != null && _controllers.Count <= 0;
			}
			// The application exits only after every controller has been removed.
			if (exit)
			{
				_mainThread.Post(delegate { Application.Exit(); }, null);
			}
		}

	
		#endregion
	}
}
