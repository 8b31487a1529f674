using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Class enables observing of connection assessments (as internally specified by
	/// the utilized detector) utilizing the detection Url or internal specification.
	/// </summary>
	internal class ConnectionWatcher : BaseConnectionWatcher
	{
		#region properties

		internal IConnectionDetector ConnectionDetector
		{
			// Internal pass-through so the factory can assign the protected Detector, including
			// its rule that a running watcher cannot change it.
			get {return this.Detector; }
			set {this.Detector = value;}
		}

		#endregion

		#region construction and finalization

		public ConnectionWatcher(Uri detectionUri) : base(detectionUri) {}
		/// <summary>
		/// Leaves Detector null; Start throws until ConnectionDetector is assigned.
		/// </summary>
		public ConnectionWatcher() {}

		#endregion

	}
}
