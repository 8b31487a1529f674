using System;
using System.Windows.Forms;

using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.Net;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// GUIConnection provides the GUI network connection 
	/// status watcher.
	/// </summary>
	public class GUIConnection
	{
		#region Public Events
		// public event for network connection status change
		public event EventHandler  NetworkConnectedChanged;
		#endregion

		#region Private Fields
		private Talvolia.Belmevel.Net.IConnectionWatcher _watcher;
		#endregion

		#region Public Constructor
		/// <summary>
		/// Built on first use of Instance, which also starts the watcher polling.
		/// </summary>
		public GUIConnection()
		{
			// setup network connect detector
			//
			Uri detectUri = AppSettings.NetConnDetectUri;

			IConnectionDetector detector = null;

			detector = NetDetectionFactory.CreateDetectorHybrid(detectUri);

			// The first state is read synchronously and written to the field directly, so no
			// NetworkConnectedChanged is raised for it. Later watcher reports go through the
			// setter.
			IConnectionWatcher watcher = NetDetectionFactory.CreateWatcher(detector);

			// check network connection before 
			// GUI initialization

			_networkConnected = detector.DetectConnection();

			// register event handle 
			watcher.ConnectionStateChanged += 
				new ConnectionStateChangedEventHandler(idetect_ConnectionStateChanged);
			
			// setup polling interval
			watcher.PollingInterval = AppSettings.NetConnDetectInterval;
			// start detection
			watcher.Start();
			_watcher = watcher;
		
		}
		#endregion


		#region Singleton Shared Instance
		private static GUIConnection _sharedInstance = null;

		/// <summary>
		/// Shared Instance, creates a GUIConnection for this App
		/// Domain.  Only one GUIConnection will ever be created in 
		/// this App Domain.
		/// </summary>
		public static GUIConnection Instance
		{
			get
			{
				if ( _sharedInstance==null)
				{
					_sharedInstance = new GUIConnection();
				}
				return _sharedInstance;
			}
		}
		#endregion
	
		#region Public NetworkConnected property
		private bool _networkConnected    = false;
		
		/// <summary>
		/// public access to network connection state
		/// </summary>
		public bool NetworkConnected
		{
			get
			{
				return _networkConnected;
			}
			set
			{
				// Raises NetworkConnectedChanged only on a real change. A repeated Lost or
				// Restored report raises nothing.
				if ( value != _networkConnected ) 
				{
					_networkConnected = value;

					if ( NetworkConnectedChanged != null) 
					{
						EventArgs e = new EventArgs();

						NetworkConnectedChanged(this, e);
					}
				}
			}
		}
		#endregion

		#region Event Handlers

		// connection state change event handler
		//
		private void idetect_ConnectionStateChanged(object sender, ConnStateEventArgs e)
		{
			switch(e.State)
			{
				case ConnectionState.Disconnected:
					NetworkConnected = false;
					break;
				case ConnectionState.Connected:
					NetworkConnected = true;
					break;
			}
		}

		#endregion
	}
}
