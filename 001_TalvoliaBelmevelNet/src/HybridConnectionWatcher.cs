using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Helper class can be utilized for access to the hybrid IconnetDetector.
	/// </summary>
	public class HybridConnectionWatcher : BaseConnectionWatcher
	{
		public HybridConnectionWatcher(Uri detectionUri)
			: base(new HybridConnDetector(detectionUri))
		{
			//paranoid against base class; fail early as arg needed if not using hc detector
			if (detectionUri == null)
				throw new ArgumentNullException("detectionUri");
		}
	}
}
