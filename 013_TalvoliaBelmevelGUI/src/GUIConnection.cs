using System;
using Talvolia.Belmevel.Net;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.GUI.UserInterface.Formatting;
using Talvolia.Belmevel.GUI.SingleInstanceFramework;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Wraps IConnectionWatcher with a GUI-specific singleton.	Gives the GUI application an interface through which 
	///	it can detect the state of the network connection, and also to listen to changes to the connection state.
	/// </summary>
	public class GUIConnection
	{
		#region Construction and singleton

		/// <summary>
		///  Use <see cref="SharedInstance"/>.
		/// </summary>
		GUIConnection ()
		{
			// The first detection result is the starting state, and the watcher's polling keeps it
			// current afterwards.
			IConnectionDetector internalDetector;
			IConnectionWatcher internalWatcher;

			Uri detectUri = AppSettings.NetConnDetectUri;
			internalDetector =  NetDetectionFactory.CreateDetectorHybrid(detectUri);
			internalWatcher = NetDetectionFactory.CreateWatcher(internalDetector);
			_networkConnected = internalDetector.DetectConnection();
			// The handler is attached before Start so the first polled change is seen.
			internalWatcher.ConnectionStateChanged += new ConnectionStateChangedEventHandler(idetect_ConnectionStateChanged);
			internalWatcher.PollingInterval = AppSettings.NetConnDetectInterval;
			internalWatcher.Start();

			_watcher = internalWatcher;

		}

		/// <summary>
		/// Exposes a shared instance for classes that want to listen to changes in connectivity such as the inspectors and pages.
		/// </summary>
		public static GUIConnection SharedInstance { 
			get {
				// The instance is created lazily with no locking, and creating it starts a polling
				// watcher that runs for the life of the process.
				if(_sharedInstance == null )
					_sharedInstance = new GUIConnection();
				return _sharedInstance;
			}
		}
		private static GUIConnection _sharedInstance = null;

		#endregion


		#region Members


		private IConnectionWatcher _watcher;


		/// <summary>
		/// Fires when the network connection changes from online to offline or vice-versa.
		/// </summary>
		public event EventHandler NetworkConnectedChanged;

		/// <summary>
		/// The current network connectivity state.  Will be updated automatically via polling and servers callbacks.
		/// </summary>
		public bool NetworkConnected { 
			get {
				return _networkConnected;
			}
			set {
				// The event fires only on a real change between online and offline; setting the
				// same value again raises nothing.
				if(value != _networkConnected) {
					_networkConnected = value;
					if(NetworkConnectedChanged != null) {
						EventArgs e = new EventArgs();
						NetworkConnectedChanged (this, e);
						e = null;
					}
				}
			}
		}
		private bool _networkConnected = false;
		#endregion


		#region Methods and Event Handlers

		private void idetect_ConnectionStateChanged(object sender, ConnStateEventArgs e) {
			// Any connection state other than Connected or Disconnected leaves NetworkConnected
			// unchanged.
			switch(e.State)
			{
				case(ConnectionState.Disconnected):
					NetworkConnected = false;
					break;
				case(ConnectionState.Connected):
					NetworkConnected = true;
					break;
			}
		}

		#endregion
	}

	/// <summary>
	/// Represents GUI-related information derived from a set of startup arguments on application startup.
	/// </summary>
	class GUIStartupArguments
	{
		#region Construction 

		/// <summary>
		/// Create an instance of GUIStartupArguments from a StartupArgumentsEventArgs object.
		/// </summary>
		/// <param name="appArgs">StartupArgumentsEventArgs</param>
		public GUIStartupArguments(StartupArgumentsEventArgs appArgs) {
			if(appArgs == null)
				throw new ArgumentNullException(typeof(StartupArgumentsEventArgs).FullName);
			Load(appArgs.Arguments);
		}

		/// <summary>
		/// Create an instance of GUIStartupArguments from a StringCollection.
		/// </summary>
		/// <param name="appArgs">StringCollection object with arguments</param>
		public GUIStartupArguments(StringCollection appArgs) {
			Load (appArgs);
		}

		private void Load(StringCollection appArgs)
		{
			if (appArgs == null)
				throw new ArgumentNullException("appArgs");
			string code;
			foreach(string arg in appArgs)
			{
				// Arguments of two characters or fewer are ignored. A longer argument is matched
				// on its first two characters without regard to case, and the rest is its value.
				if (arg.Length > 2) 
				{
					code = arg.Substring(0,2).ToUpper();
					switch(code)
					{
						// contentname
						case "-O":
							_contentName = FileNameFormatter.FormatFileName(arg.Substring(2));
							break;
						case "-C":
							// Only the first character after "-C" is checked: "-C0" turns
							// collation off, and any other character turns it on.
							_collate = arg.Substring(2,1) != "0";
							break;
						case "-N":
							try
							{
								// A value that cannot be parsed leaves the copy count unchanged,
								// which is 1 unless set earlier.
								_numCopies = Int32.Parse(arg.Substring(2));
							}
							catch{}//defaults to 1
							break;
						case "-G":
							// The value starts at the fourth character, so the character right
							// after "-G" is skipped.
							_orderKey = arg.Substring(3);
							break;
						case "-T":
							_traceEventLogName = arg.Substring(2);
							break;
						default:
							// An argument with no known switch must be a file that exists;
							// otherwise startup fails with the NFILE message.
							if (System.IO.File.Exists(arg))
								_filePath = arg;
							else
								throw new Exception(Talvolia.Belmevel.GUI.Resources.MessagesText.GetText("NFILE") + arg);
							break;
					}
				}
			}
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Returns the file path that was passed in as an argument to launch the application or
		/// and empty string if no file path was passed in.
		/// </summary>
		public string KDFFilePath
		{
			get 
			{
				if (_filePath != null)
					return _filePath.Trim();
				return String.Empty;
			}
		}


		/// <summary>
		/// Returns the content name that was passed in as an argument to launch the application or
		/// and empty string if no content name was passed in.
		/// </summary>
		public string ContentName
		{
			get 
			{
				if (_contentName != null)
					return _contentName.Trim();
				return String.Empty;
			}
		}

		/// <summary>
		/// Returns the order key that was passed in as an argument to launch the application or
		/// and empty string if no order key was passed in.
		/// </summary>
		public string OrderKey
		{
			get 
			{
				if (_orderKey != null)
					return _orderKey.Trim();
				return String.Empty;
			}
		}

		/// <summary>
		/// Returns a <see cref="System.IO.FileInfo"/> instance referencing the file to print or null if 
		/// no file exists.
		/// </summary>
		public System.IO.FileInfo KDFFileInfo 
		{
			get 
			{
				// The FileInfo is built once and then cached. If the path is invalid the result
				// stays null and the next call tries again.
				if (_fileInfo == null && KDFFilePath != String.Empty)
				{
					try
					{
						_fileInfo = new System.IO.FileInfo(KDFFilePath);
					}
					catch
					{
						_fileInfo = null;
					}
				}
				return _fileInfo; //could still be null
			}
		}

		/// <summary>
		/// Length of the file to print or 0 if no file exists.
		/// </summary>
		public long FileSize
		{
			get 
			{
				if (KDFFileInfo == null)
					return 0;
				return KDFFileInfo.Length;
			}
		}

		/// <summary>
		/// True if the file exists on the local file system, false otherwise.
		/// </summary>
		public bool FileFound
		{
			get 
			{
				return (KDFFileInfo != null && KDFFileInfo.Exists);
			}
		}

		/// <summary>
		/// This will be the same as the <see cref="GUIStartupArguments.ContentName"/> property
		/// </summary>
		public string SourceDocumentID
		{
			get 
			{
				return ContentName;
			}
		}

		/// <summary>
		/// True if the copies of the document should be collated. Default is true.
		/// </summary>
		public bool Collate
		{
			get
			{
				return _collate;
			}
		}

		/// <summary>
		/// Number of copies for the order. Defaults to 1.
		/// </summary>
		public int NumCopies
		{
			get
			{
				return _numCopies;
			}
		}

		/// <summary>
		/// A textual description of the error log to trace to or empty string for no logging.
		/// </summary>
		/// <returns></returns>
		public string TraceEventLogName 
		{
			get
			{
				return _traceEventLogName;
			}
		}

		#endregion

		#region Methods

		internal void IncrementCopies (int copiesAdded)
		{
			_numCopies += copiesAdded;
		}

		#endregion

		#region Members

		// defaults
		bool _collate = true;
		int _numCopies = 1;
		string _filePath = String.Empty;
		string _orderKey = String.Empty;
		string _contentName = String.Empty;
		System.IO.FileInfo _fileInfo = null;
		string _traceEventLogName = String.Empty;

		#endregion

	}
}
