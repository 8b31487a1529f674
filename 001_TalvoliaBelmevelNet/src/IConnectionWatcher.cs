using System;

namespace Talvolia.Belmevel.Net
{
	#region Connection Watcher Interface
    /// <summary>
    /// Defines an interface that can be implemented by a class
    /// or used for segregating an instance of a class from it's methods
    /// that are intended for public use.
    /// </summary>
    public interface IConnectionWatcher
    {	
        /// <summary>
        /// Set or get the time interval at which the detect thread will
        /// be sleeping between connection detection attempts.
        /// </summary>
        TimeSpan PollingInterval {get; set;}

        /// <summary>
        /// Get whether or not the detect thread is currently polling
        /// checking connection status.
        /// </summary>
        bool Enabled {get;}

        /// <summary>
        /// Get whether or not the last connection detection attempt
        /// found a connection to the network or not.
        /// </summary>
        bool LastCheckResult {get;}

        /// <summary>
        /// Get the timestamp at point in time of when the last detection
        /// attempt was made.
        /// </summary>
        DateTime LastCheckAt {get;}

        // Events definition
        event ConnectionStateChangedEventHandler ConnectionStateChanged;
 
        // Misc. public methods
        /// <summary>
        /// Property that can be used to configure/get an URI that can be
        /// used as a resource to point to when trying to detect network and 
        /// Internet connectivity.
        /// </summary>
        Uri DetectionUri 
        {
            // A watcher polls this URI. If no URI is set, detection can fail with
            // NoConnTestUriExcep, so implementations should supply a usable default.
            get;
            set;
        }

        /// <summary>
        /// Method that causes the thread to enable itself permanently.
        /// </summary>
        void Start();

        /// <summary>
        /// Method that causes the thread to disable itself.
        /// </summary>
        void Stop();

        /// <summary>
        /// Restarts the detection thread
        /// </summary>
        void Restart();
    }
	#endregion
}
