using System;
using System.Net.Sockets;
using Talvolia.Belmevel.ServiceAgents;

namespace Talvolia.Belmevel.Net
{
	#region BaseConnDetector
	/// <summary>
	/// Base within this assembly for IConnectionDetector implementations.
	/// </summary>
	internal abstract class BaseConnDetector : IConnectionDetector
	{
		#region properties

		/// <summary>
		/// An absolute URI of the source to be checked for availability.
		/// </summary>
		/// <value>Specified reference to the URI of the source to attempt
		/// availability.</value>
		public Uri DetectionUri
		{
			get {
				return _detectionUri;
			}
			set {
				_detectionUri = value;
			}
		}

		#endregion
		#region methods

		/// <summary>
		/// Runs the connection test using the assigned DetectionUri; returns true if connection
		/// is classifiable as "good", false otherwise.
		/// </summary>
		/// <returns>True if the test for a connection does not encounter problems, false otherwise.</returns>
		/// <requires>True</requires>
		/// <ensures>Return == !Exception</ensures>
		/// <exception cref="Talvolia.Belmevel.Net.NoConnTestUriExcep">A URI-based detection URI was not provided.</exception>
		public bool DetectConnection()
		{
			// Read the property once so an override of DetectionUri is consulted a single time and
			// the null check and the call see the same value.
			Uri detectUri = this.DetectionUri;
			if (detectUri == null)
				throw new NoConnTestUriExcep();

			// Dispatches to the subclass overload; a null URI never reaches it from here because
			// of the check above.
			return this.DetectConnection(detectUri);
		}

		/// <summary>
		/// Runs the connection test using the specified URI; returns true if connection
		/// is classifiable as "good", false otherwise.
		/// </summary>
		/// <returns>True if the test for a connection does not encounter problems, false otherwise.</returns>
		/// <requires>True</requires>
		/// <ensures>Return == !Exception</ensures>
		public abstract bool DetectConnection(Uri targetUri);

		#endregion
		#region construction and finalization

		/// <summary>
		/// Simple constructor taking a detection URI.
		/// </summary>
		/// <param name="detectionUri">Reference to an absolute URI of the source to be checked for availability.</param>
		internal BaseConnDetector(Uri detectionUri)
			: this()
		{
			// The parameterless constructor runs first, so this assignment overrides the field's
			// null default.
			_detectionUri = detectionUri;
		}

		/// <summary>
		/// Instantiates a connection detection instance without a detection URI.
		/// </summary>
		/// <requires>True</requires>
		/// <ensures>NewObject.DetectionUri == null</ensures>
		internal BaseConnDetector()
		{
		}

		#endregion

		/// <summary>
		/// Store the optionally provided detection URI specified at
		/// class instantiation.
		/// </summary>
		private Uri _detectionUri = null;

	}
	#endregion

}
