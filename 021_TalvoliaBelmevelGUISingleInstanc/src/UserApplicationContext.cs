using System;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Collections;
using System.Diagnostics;
using Microsoft.Win32;
using Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.GUI.SingleInstanceFramework
{
	/// <summary>
	/// Base for the user's context. Run starts one instance per user, entry assembly name and
	/// version; later launches pass their arguments over TCP remoting to the first.
	/// </summary>
	public class UserApplicationContext : ApplicationContext
	{
		#region Events
		/// <summary>
		/// Keys into m_events, so an event with no handlers holds no delegate.
		/// </summary>
		private static readonly object StartupArgumentsEvent = new object ();
		private static readonly object StartupEvent 	= new object ();
		private static readonly object ShutdownEvent 	= new object ();

		[Description("Occurs when command arguments are passed " +
			"to the application. This may occur more than once for " +
			"single instance applications"), Category("Application")]
		public event StartupArgumentsEventHandler StartupArguments
		{
			add { m_events.AddHandler (StartupArgumentsEvent, value); }
			remove { m_events.RemoveHandler (StartupArgumentsEvent, value); }
		}

		[Description("Occurs after command arguments are parsed, " +
			"and before the first form is displayed. This may occur more than " +
			"once for single instance applications"), Category("Application")]
		public event StartupEventHandler Startup
		{
			add { m_events.AddHandler(StartupEvent, value); }
			remove { m_events.RemoveHandler(StartupEvent, value); }
		}

		[Description("Occurs immediately before the application " +
			"is terminated"), Category("Application")]
		public event EventHandler Shutdown
		{
			add { m_events.AddHandler(ShutdownEvent, value); }
			remove { m_events.RemoveHandler(ShutdownEvent, value); }
		}
		#endregion

		#region Private Fields

		private static UserApplicationContext m_current;
		private EventHandlerList m_events = new EventHandlerList();
		private FormCollection m_forms = new FormCollection();

		#endregion public

		#region Public CTOR

		public UserApplicationContext()
		{
			// The last instance constructed wins; Forms reads through it and throws
			// NullReferenceException if no instance has been constructed.
			m_current = this;
		}

		#endregion

		#region Public Properties

		public static UserApplicationContext Current
		{
			get 
			{  
				return m_current; 
			}
		}

		[Browsable(false), 
		DesignerSerializationVisibility(
			DesignerSerializationVisibility.Hidden)]
		public FormCollection RunningForms
		{
			get 
			{  
				return m_forms; 
			}
		}

		public static FormCollection Forms
		{
			get 
			{  
				return Current.RunningForms; 
			}
		}
		#endregion

		#region Protected Event Raisers

		protected virtual void OnStartupArguments(StartupArgumentsEventArgs e)
		{
			StartupArgumentsEventHandler handler = (StartupArgumentsEventHandler)m_events[StartupArgumentsEvent];
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnStartup(StartupEventArgs e)
		{
			StartupEventHandler handler = (StartupEventHandler)m_events[StartupEvent];
			if (handler != null)
				handler(this, e);
		}

		protected virtual void OnShutdown(EventArgs e)
		{
			EventHandler handler = (EventHandler)m_events[ShutdownEvent];
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region Private Single-instance code.
		private static Mutex SingleInstance;
		private static System.IO.FileStream SingleInstanceLock;
		private static readonly string UniqueIdentifier;

		static UserApplicationContext()
		{
			Assembly assemb = Assembly.GetEntryAssembly();
			string assemblyVersion = "0.0.0.0";
			string fullFilename = "";

			if (assemb != null)
			{
				AssemblyName assembliName = assemb.GetName();

				if (assembliName != null)
				{
					assemblyVersion = assembliName.Version.ToString();
					fullFilename = assembliName.Name;
					string localPath = assembliName.EscapedCodeBase;
				}
			}

			UniqueIdentifier = String.Format("Singleton-{0}-{1}", fullFilename, assemblyVersion);
			SingletonCommunicatorName	= UniqueIdentifier + ".rem";
		}

		private int FirstInstanceRun(string[] args)
		{
			JAWSRip jawsObject = JAWSRip.GetJaws();
			jawsObject.OutputColor();

			// Order is Startup, then StartupArguments, then the message loop. Shutdown is raised
			// after the loop ends, or at once when a handler cleared Continue.
			OnStartup(new StartupEventArgs(true));
			
			StartupArgumentsEventArgs ev = new StartupArgumentsEventArgs(args, true);
			OnStartupArguments(ev);

			if (ev.Continue)
				Application.Run (this);

			OnShutdown(EventArgs.Empty);
			return 0;
		}
		private int SecondInstanceRun(string[] args)
		{
			// A later launch raises only StartupArguments, with NewInstance false, inside the
			// running first instance.
			OnStartupArguments(new StartupArgumentsEventArgs(args, false));
			return 0;
		}

		private delegate int ProcessMainCallback(string[] args, Type userApplicationType);

		private class SingletonCommunicator : MarshalByRefObject
		{
			SingletonCommunicatorControl control;
			public SingletonCommunicatorControl Control
			{
				get {return control;}
				set {control = value;}
			}

			public int ProcessRun(string[] args, Type userApplicationType)
			{
				// Remoting calls arrive on a pool thread, so they are posted to the UI thread that
				// owns the control. The caller gets 0 at once and does not wait for the result.
				if (control.InvokeRequired)
					control.BeginInvoke(
						new ProcessMainCallback (UserApplicationContext.ProcessRun),
						new object[] {args, userApplicationType} );
				else
					return UserApplicationContext.ProcessRun(args, userApplicationType);
	
				return 0;
			}

			// it is required when the server is passed between
			// app domains that time not expire for this object.
			public override object InitializeLifetimeService()
			{
				// A null lease keeps the published object alive. Otherwise the default lease would
				// disconnect it and later launches could not connect.
				return null; // never expire this instance
			}
		}

		private class SingletonCommunicatorControl : Control
		{
			public SingletonCommunicatorControl()
			{
				Visible = false;
			}

			UserApplicationContext		app;
			internal UserApplicationContext App 
			{
				get {return app;}
				set {app = value;}
			}

			// it is required when the server is passed between
			// app domains that time not expire for this object.
			public override object InitializeLifetimeService()
			{
				return null; // never expire this instance
			}
		}

		private static readonly string SingletonCommunicatorName ;
		private static string SingletonCommunicatorUrl;
		private static SingletonCommunicator m_communicator;

		/// <summary>
		/// Call from Main() with the UserApplicationContext class
		/// that should be started.
		/// </summary>
		/// <param name="userApplicationType">A class that derives from UserApplicationContext</param>
		public static int Run(string[] args, Type userApplicationType)
		{
			// Both the named mutex and a byte lock on a per-user file mark the first instance.
			// Either one already being held means this process is not alone.
			SingleInstance = new Mutex(false, UniqueIdentifier);
			// Mono keeps a named mutex to its own process, so a lock on the user's file of the same
			// name tells the other processes too.
			SingleInstanceLock = new System.IO.FileStream(System.IO.Path.Combine(Application.UserAppDataPath, UniqueIdentifier),
				System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
			bool alone = SingleInstance.WaitOne(1, true);
			// Locks the file's first byte; IOException means another process holds it.
			try { SingleInstanceLock.Lock(0, 1); }
			catch (System.IO.IOException) { alone = false; }

			// verify that the mutex is not already owned
			if ( !alone )
			{
				// not alone ! 
				
				// is there another instance ? get uniqueidentifier 
				// from local registry to rebuild the url
				try
				{
					using (RegistryKey rk = Application.UserAppDataRegistry)
					{
						// Reads the URL the first instance stored under the same value name.
						SingletonCommunicatorUrl = (string)rk.GetValue(SingletonCommunicatorName);
					}
				
					SingletonCommunicator ps = (SingletonCommunicator)
						RemotingServices.Connect(
						typeof(SingletonCommunicator), 
						SingletonCommunicatorUrl  );


					// Runs in the first instance. This process then exits with 0.
					ps.ProcessRun(args, userApplicationType);

				}
				catch (RemotingException e)
				{
					if (e.InnerException != null)
					{
						MessageBox.Show("Remoting exception  (" + 
							SingletonCommunicatorUrl + ") - " +
							e.InnerException.Message + "\n\n" + 
							e.InnerException.StackTrace);
					}
					else
					{
						MessageBox.Show("Remoting exception - (" + 
							SingletonCommunicatorUrl + ") - " +
							e.Message + "\n\n" + 
							e.StackTrace);
					}
				}
				// return here to exit the second instance
				return 0;
			}

			// this is the first instance, create the process singleton object
			// solid serverside object - default time expire is 5 min set to infinity
			SingletonCommunicator singetCommu = new SingletonCommunicator();
			// Publishes the communicator under SingletonCommunicatorName, which is the URI the
			// channel URL is built from.
			RemotingServices.Marshal(singetCommu, SingletonCommunicatorName);
			m_communicator = singetCommu;

			// hosting app
			RemotingConfiguration.ApplicationName = "FPKApplication";

			BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
			// Low filtering limits which types incoming calls may deserialize.
			formatter.TypeFilterLevel = TypeFilterLevel.Low;

			Hashtable properties = new Hashtable();
			// Port 0 lets the system choose a free port, so the real URL is read back from the
			// channel. rejectRemoteRequests accepts only local connections.
			properties["port"] = 0;
			properties["rejectRemoteRequests"] = true;
			TcpChannel channel = new TcpChannel(properties,null,formatter);
			ChannelServices.RegisterChannel(channel);

			SingletonCommunicatorUrl = channel.GetUrlsForUri(SingletonCommunicatorName)[0];

			// store this url in our user registry
			RegistryKey key = Application.UserAppDataRegistry;
			try
			{
				// Later launches read this value to find the first instance.
				key.SetValue(SingletonCommunicatorName, SingletonCommunicatorUrl);
			}
			finally
			{
				if (key != null)
					((IDisposable)key).Dispose();
			}

			// call the first application instance
			return ProcessRun(args, userApplicationType);
		}

		internal static int ProcessRun(string[] args, Type userApplicationType)
		{
			SingletonCommunicator singletonCommuToTestExist = m_communicator;
			
			// Control is assigned only here, so null means this process has not started its first
			// run. Forwarded calls reach the else branch once it is set.
			if (singletonCommuToTestExist.Control == null)
			{
				// this is first instance ...

				// create the control that we will use to pass back to the first application instance
				// to come back on a valid thread
				singletonCommuToTestExist.Control = new SingletonCommunicatorControl();
				// Reading Handle creates the window on this thread. InvokeRequired and BeginInvoke
				// from remoting threads depend on that handle existing before any form is shown.
				IntPtr handle = singletonCommuToTestExist.Control.Handle;

				try
				{
					// Passing true allows a non-public constructor. That constructor also sets
					// Current.
					UserApplicationContext ctx = (UserApplicationContext)Activator.CreateInstance(userApplicationType, true);
					singletonCommuToTestExist.Control.App = ctx;
					// Blocks in Application.Run until the application exits.
					singletonCommuToTestExist.Control.App.FirstInstanceRun(args);
				}
				catch (System.Reflection.TargetInvocationException ex)
				{
					if (ex.InnerException != null)
					{
						MessageBox.Show("Error starting process..." + '\n' + ex.InnerException.Message + "\n\n" + ex.InnerException.StackTrace);
					}
				}
			}
			else
			{
				// this is a second instance ...

				// call the first app instance communicator...
				singletonCommuToTestExist.Control.App.SecondInstanceRun(args);
			}
			return 0;
		}
		#endregion
	}
}
