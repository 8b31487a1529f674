using System;
using System.Diagnostics;
using System.Security.Permissions;
using System.Threading;

namespace Talvolia.Belmevel.Net
{
	#region BaseConnectionWatcher
	/// <summary>
	/// When started, this class will speculatively check to see if a connection
	/// is still available on a periodic basis, raising a notification/event if
	/// the connection availability state differs from the one
	/// that was present at the last check.
	/// </summary>
	/// <invariant>True</invariant>
	public abstract class BaseConnectionWatcher : IConnectionWatcher
	{
		/// <summary>
		/// Used only to seed _pollingInterval, so a new watcher polls every 10 seconds, i.e. 10000
		/// ms passed to the timer.
		/// </summary>
		private const int DEFAULT_POLL_INTERVAL_SECS = 10;

		#region events

		private ConnectionStateChangedEventHandler _connectionStateChanged;

		public event ConnectionStateChangedEventHandler ConnectionStateChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// a handler while recombining the delegate.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
					_connectionStateChanged = (ConnectionStateChangedEventHandler)System.Delegate.Combine(_connectionStateChanged, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
					_connectionStateChanged = (ConnectionStateChangedEventHandler)System.Delegate.Remove(_connectionStateChanged, value);
			}
		}

		protected virtual void OnConnStatusChanged(ConnStateEventArgs e)
		{
			// The field is read once into a local copy, so a handler removed on another thread
			// between the check and the call cannot leave it null here.
			ConnectionStateChangedEventHandler handler = this._connectionStateChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion

		#region methods

		/// <summary>
		/// Starts the polling/timer schedule raising an event when
		/// state changes (from disconnected-to-connected-to-disconnected-to...) on
		/// a certain frequency.
		/// </summary>
		/// <requires>Enabled == False</requires>
		/// <ensures>Enabled == True</ensures>
		public void Start()
		{
			// Restart throws when no detector is set, so Start fails before _forceEvent is
			// touched.
			this.Restart();
			// Set after the timer is armed with a zero due time, so the first callback may run
			// before this flag is true and skip the forced event.
			_forceEvent = true; //make sure to fire an event for this first run!
		}

		/// <summary>
		/// Stop the polling/timer schedule and all net resource allocations.
		/// </summary>
		/// <requires>Enabled == True</requires>
		/// <ensures>Enabled == False</ensures>
		public void Stop()
		{
			if (_timer != null)
				_timer.Change(Timeout.Infinite, Timeout.Infinite);	//stop
			_enabled = false;
		}

		/// <summary>
		/// Restart or start an enabled connection watcher instance.
		/// </summary>
		/// <exception cref="System.InvalidOperationException">No Detector is set.</exception>
		public void Restart()
		{
			// Only the detector is checked; a null DetectionUri is passed on to the detector at
			// each poll.
			if (_detector == null)
				throw new InvalidOperationException("No Detector set for " + this.GetType().Name + " instance.  " +
					"Cannot call the Start method of " + this.GetType().Name + " object while the Detector property is set to null.");

			// Due time zero runs the first check at once, then every PollIntervalMillsecs; a
			// PollingInterval change takes effect only on the next Restart.
			_timer.Change(0, this.PollIntervalMillsecs);
			_enabled = true;
		}

		/// <summary>
		/// Callback for a 'Detector' to determine if a connection is available or not.
		/// </summary>
		/// <param name="obj">Parameter is not utilized by this method.</param>
		/// <requires>A non-null 'IConnectionDetector' should be available; otherwise the check is skipped.</requires>
		/// <ensures>#Events raised != 0 if(ConnState.Changed) else true.</ensures>
		private void TimerCallBack(object obj)
		{
			IConnectionDetector testConn = this.Detector;
			if (testConn == null)
			{
				Trace.WriteLine("No " + typeof(IConnectionDetector).Name + " reference available to the " + this.GetType().Name + " object to process detection upon polling interval elapsed event.");
				return;
			}

			//Rotate this last checked data over to the previous event args instance
			ConnectionState prevConn = _stateEventArgs.State;
			// The previous state is captured before replacing the args, so a change is detected
			// against the last completed check rather than the new one.
			_stateEventArgs = this.CheckConnState();

			// Events fire only on a transition between Connected and Disconnected, or once after
			// Start; speed changes alone raise nothing.
			if (prevConn != _stateEventArgs.State || _forceEvent)
			{
				_forceEvent = false;
				this.OnConnStatusChanged(_stateEventArgs);
			}
		}

		/// <summary>
		/// Constructs and returns a new connection state info class, for this connection watcher,
		/// utilizing the assigned/default 'Detector'.
		/// </summary>
		protected virtual ConnStateEventArgs CheckConnState()
		{
			return CheckConnState(this.Detector);
		}

		/// <summary>
		/// Constructs and returns the specified instance of a connection state info class
		/// utilizing the optionally provided detector.
		/// </summary>
		protected virtual ConnStateEventArgs CheckConnState(IConnectionDetector detector)
		{
			ConnStateEventArgs newConnEvent = new ConnStateEventArgs();

			// A null detector is reported as Disconnected rather than throwing, so the polling
			// callback never fails on it.
			if (detector == null)
			{
				Trace.WriteLine("No " + typeof(IConnectionDetector).Name + " reference available to the " + this.GetType().Name + " object to process detection upon polling interval elapsed event.");
				newConnEvent.SetNoConnection();
			}

			else if (detector.DetectConnection(this.DetectionUri))
			{
				newConnEvent.SetConnFound(this.GetNICSpeed());
			}

			else
			{
				newConnEvent.SetNoConnection();
			}

			return newConnEvent;
		}

		/// <summary>
		/// Returns 0 when no adapter or interface data is available or the query throws, matching
		/// the speed recorded for a disconnected state.
		/// </summary>
		private int GetNICSpeed()
		{
			int spd = 0;

			try
			{
				NICInformation nics = new NICInformation();

				NICInformation.IPADAPTERINFO[] info = nics.SelectOptimalAdapters();

				if (info != null && info.Length > 0 && info[0] != null && info[0].InterfaceInfo != null)
				{
					spd = info[0].InterfaceInfo.Speed;
				}
			}
			catch
			{
				spd = 0;
			}

			return spd;
		}

		#endregion

		private long PollIntervalMillsecs
		{
			get {
				// TimeSpan.TotalMilliseconds is a double, so the cast truncates; a 2.5 second
				// interval gives 2500, and fractions of a millisecond are dropped.
				return (long)_pollingInterval.TotalMilliseconds;
			}
		}

		#region member variables

		/// <summary>
		/// The connection detection class performing the work of detecting connections for
		/// this watcher class.
		/// </summary>
		private IConnectionDetector _detector = null;

		/// <summary>
		/// Schedule timer invokes callback for each polling-event.
		/// </summary>
		private TimerCallback _callback = null;

		/// <summary>
		/// System timer quantifying the polling event schedule.
		/// </summary>
		private System.Threading.Timer _timer = null;

		/// <summary>
		/// Frequency that determines how often connections are speculatively checked.
		/// </summary>
		private TimeSpan _pollingInterval = TimeSpan.FromSeconds(DEFAULT_POLL_INTERVAL_SECS);	//default

		/// <summary>
		/// Stores the detection URI to check connection against.
		/// </summary>
		private Uri _detectionUri = null;

		private bool _enabled = false;
		private bool _forceEvent = false;
		/// <summary>
		/// Starts as Disconnected with CheckedAt MinValue, so the first check compares against
		/// Disconnected.
		/// </summary>
		private ConnStateEventArgs _stateEventArgs = new ConnStateEventArgs();

		#endregion

		public BaseConnectionWatcher(Uri detectionUri)
			: this()
		{
			_detectionUri = detectionUri;
		}
		public BaseConnectionWatcher()
		{
			// The delegate is kept in a field next to the timer that invokes it.
			_callback = new TimerCallback(this.TimerCallBack);
			// Created disarmed with both times infinite; nothing polls until Restart.
			_timer = new System.Threading.Timer(_callback, null, Timeout.Infinite, Timeout.Infinite);
		}
		public BaseConnectionWatcher(IConnectionDetector detector)
			: this()
		{
			_detector = detector;
			if (detector != null)
			{
				// Only copies the detector's URI as a fallback; the DetectionUri getter reads the
				// detector directly while one is set.
				_detectionUri = detector.DetectionUri;
			}
		}
		public BaseConnectionWatcher(IConnectionDetector detector, Uri detectionUri)
			: this(detectionUri)
		{
			// The URI was stored by the chained constructor, but while a detector is set the
			// getter returns the detector's URI instead.
			_detector = detector;	//also sets URI
		}

		#region properties

		/// <summary>
		/// An instance of a class implementing the detection logic
		/// that tells the watcher class if a detection occurred.
		/// </summary>
		/// <value>Object to detect connection.</value>
		protected IConnectionDetector Detector
		{
			get {
				return _detector;
			}
			set {
				// Swapping the detector while polling is refused; Stop first, then set, then
				// Restart.
				if (this.Enabled)
						throw new InvalidOperationException("Cannot change the Detector property of " + this.GetType().FullName + " object while Enabled is true.  First call the Stop method.");
				_detector = value;
			}
		}

		/// <summary>
		/// Last stored containment of the state information valid as of thee last connection check.
		/// </summary>
		/// <value>Processing property.</value>
		protected ConnStateEventArgs LastConnStateInfo
		{
			get {
				if (_stateEventArgs == null)
					_stateEventArgs = new ConnStateEventArgs();
				return _stateEventArgs;
			}
		}

		/// <summary>
		/// How often to check to see if connection is still/or not available.
		/// </summary>
		public TimeSpan PollingInterval
		{
			get {
				return _pollingInterval;
			}
			set {
				_pollingInterval = value;
			}
		}

		/// <summary>
		/// True if this connection watcher is actively polling for and raising
		/// events regarding net connections.
		/// </summary>
		public bool Enabled
		{
			get {
				return _enabled;
			}
		}

		/// <summary>
		/// Last date the connection has been poll checked.
		/// </summary>
		/// <requires>Enabled == True</requires>
		/// <ensures>True</ensures>
		public DateTime LastCheckAt
		{
			get {
				// A stopped watcher reports MinValue even though the last result is still held.
				if (_enabled)
				{
					return _stateEventArgs.CheckedAt;
				}
				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// True if last attempt to poll connection state yielded 'connected'
		/// result; false otherwise (including if this is stopped/disabled).
		/// </summary>
		/// <requires>Enabled == True</requires>
		/// <ensures>True</ensures>
		public bool LastCheckResult
		{
			get {return _enabled && _stateEventArgs.IsConnAvailable;}
		}
		/// <summary>
		/// The URI the connection is checked against.
		/// </summary>
		public Uri DetectionUri
		{
			get 
			{
				// A set detector wins, so the setter below has no visible effect while a detector
				// is assigned.
				if (_detector != null)
					return _detector.DetectionUri;
				else
					return _detectionUri;
			}
			set {_detectionUri = value;}
		}
		#endregion

	}
	#endregion
}
