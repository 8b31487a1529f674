using System;
using System.Net.Sockets;
using System.Reflection;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// These objects help with the construction of net connection detection-related
	/// objects.
	/// </summary>
	public abstract class NetDetectionFactory
	{
		//---- Watchers

		/// <summary>
		/// An absolutely specified URI is request to connect to; a DNS detector is created for it
		/// and a new IConnectionWatcher is constructed and returned on success; exception otherwise.
		/// </summary>
		/// <overloads>
		/// Create a connection detector watching facility.
		/// </overloads>
		/// <param name="detectionUri">Specifies the fully qualified URI that is to be attempted to connect to; the
		/// results of which is used to assess connection state.</param>
		/// <returns>Reference to the new watcher instance.</returns>
		public static IConnectionWatcher CreateWatcher(Uri detectionUri)
		{
			// Builds a DnsConnDetector; the null check on detectionUri in CreateDetector fires
			// before any watcher is created.
			IConnectionDetector detector = NetDetectionFactory.CreateDetector(detectionUri);
			return CreateWatcher(detector, detectionUri);
		}

		/// <summary>
		/// An absolutely specified URI to which a connection is requested and speculatively
		/// checked.  Contructs and returns a new connection detection watcher
		/// that polls upon events specified in its members; references to the untyped
		/// interface provided to client.  This overload uses the hybrid detector.
		/// </summary>
		/// <param name="detectionUri">Specifies the fully qualified URI that is to be attempted to connect to; the
		/// results of which is used to assess connection state.</param>
		/// <returns>Reference to the new watcher instance.</returns>
		public static IConnectionWatcher CreateWatcherHybrid(Uri detectionUri)
		{
			IConnectionDetector detector = NetDetectionFactory.CreateDetectorHybrid(detectionUri);
			return CreateWatcher(detector, detectionUri);
		}

		/// <summary>
		/// Loads the specified type implementing implementing the IConnectionDetector interface
		/// and a connection watcher type for it.  Contructs and returns a new net connection
		/// watcher instance to client.
		/// </summary>
		/// <overloads>
		/// Create a connection detector watching facility.
		/// </overloads>
		/// <param name="detectorTypeName">Full class name of IConnectionDetector implementing class.</param>
		/// <param name="detectionUri">Fully specified URI to check for connection</param>
		/// <returns>Reference to the new watcher instance.</returns>
		public static IConnectionWatcher CreateWatcher(System.String detectorTypeName, Uri detectionUri)
		{
			// Resolves the name only inside this assembly, so detector types from other assemblies
			// cannot be named here.
			Type detectorType = GetConnDetectorType(detectorTypeName);
			return CreateWatcher(detectorType, detectionUri);
		}

		/// <summary>
		/// Creates a connection watcher that utilizes the specified connection detector
		/// to speculatively poll for connection state.  Constructs and returns a new connection
		/// detection watcher that polls upon events specified in its members.
		/// </summary>
		/// <param name="detectorType">Class type of the detector.</param>
		/// <param name="detectionUri">URI to connect to to perform the connection detection.</param>
		/// <returns>Instance to the new watcher.</returns>
		/// <exception cref="ArgumentNullException">Type reference for 'IConnectionDetector' was not provided.</exception>
		/// <exception cref="CreateDetectorExcep">Could not instantiate specified detector type.</exception>
		public static IConnectionWatcher CreateWatcher(System.Type detectorType, Uri detectionUri)
		{
			if(detectorType == null)
				throw new System.ArgumentNullException("detectorType", "Must provide a System.Type reference for a class that implements " + typeof(IConnectionDetector).FullName + ".");

			IConnectionDetector detector = NetDetectionFactory.CreateDetector(detectorType, detectionUri);
			return CreateWatcher(detector, detectionUri);
		}

		/// <summary>
		/// An instance of a type that implements IConnectionDetector is specified/provided;
		/// a new IConnectionWatcher is constructed utilizing it and the specified detection URI, if provided;
		/// a reference to its untyped interface is returned the caller.
		/// </summary>
		/// <param name="detector">Detector to utilize in the watcher.</param>
		/// <returns>Instance to the new watcher.</returns>
		/// <exception cref="ArgumentNullException">Detector is null.</exception>
		public static IConnectionWatcher CreateWatcher(IConnectionDetector detector)
		{
			// Passing null sets the watcher's own URI to null, but the watcher still reads the
			// detector's URI through its getter.
			return CreateWatcher(detector, null);
		}

		/// <summary>
		/// An instance of a type that implements IConnectionDetector is specified/provided;
		/// a new IConnectionWatcher is constructed utilizing it and the specified detection URI, if provided;
		/// a reference to its untyped interface is returned the caller.
		/// </summary>
		/// <param name="detector">Detector to utilize in the watcher.</param>
		/// <param name="detectionUri">Detection URI used for connection evaluation, typically rendered by the 'detector' instance.</param>
		/// <returns>Instance to the new watcher.</returns>
		/// <exception cref="ArgumentNullException">Detector is null.</exception>
		public static IConnectionWatcher CreateWatcher(IConnectionDetector detector, Uri detectionUri)
		{
			if(detector == null)
				throw new System.ArgumentNullException("detector");

			//Create a watcher type that matches the class instantiating this factory
			ConnectionWatcher watcher = new ConnectionWatcher();
			// The watcher is not yet enabled, so the Detector setter's running check passes.
			watcher.ConnectionDetector = detector;	//use internal access, which also sets URI indirectly
			// Stored in the watcher's field only; the detector's URI is left unchanged and takes
			// precedence when both are set.
			watcher.DetectionUri = detectionUri;

			return watcher;
		}

		//---- Detectors

		/// <summary>
		/// Assemble and create a usable connection detector reference (utilizing polymorphic)
		/// class, using the specified class type to instantiate and the named URI target.
		/// </summary>
		/// <param name="detectorTypeName">Full class name of IConnectionDetector implementing class.</param>
		/// <param name="detectionUri">Fully specified URI to check for connection</param>
		/// <returns>Instance to connection detector using specified destination.</returns>
		/// <exception cref="ArgumentException">If unable to locate or create class instance of specified Type.</exception>
		/// <exception cref="Talvolia.Belmevel.Net.CreateDetectorExcep">Could not instantiate specified detector type.</exception>
		public static IConnectionDetector CreateDetector(System.String detectorTypeName, Uri detectionUri)
		{
			Type detectorType = GetConnDetectorType(detectorTypeName);
			return CreateDetector(detectorType, detectionUri);
		}

		//this is a helper routine to translate type name string to a ConnDetect.
		private static System.Type GetConnDetectorType(System.String fullTypeName)
		{
			// A whitespace-only name passes this check and fails in the type lookup, where it
			// becomes CreateDetectorExcep.
			if (fullTypeName == null || fullTypeName==String.Empty)
				throw new System.ArgumentNullException("detectorTypeName", "Must specify the FullName of the System.Type for a class that implements " + typeof(IConnectionDetector).FullName + ".");

			Type connDetectorType;
			try
			{
				// throwOnError true makes GetType throw rather than return null, so a missing type
				// surfaces as CreateDetectorExcep with the load error inside.
				connDetectorType = typeof(BaseConnDetector).Assembly.GetType(fullTypeName, true);
				if (connDetectorType == null)
					throw new System.Exception("Unable to locate connection detector type '" + fullTypeName + ".");
			}
			catch (Exception ex)
			{
				throw new CreateDetectorExcep(fullTypeName, ex);
			}

			return connDetectorType;
		}

		/// <summary>
		/// Utilizes the specified type that must specify a type that implements the IConnectionDetector
		/// interface; raises an argument exception if type does not reference such a type back to the
		/// caller; detectionUri must be specified or raised ArgumentNull exception.
		/// Returns this type instance to the caller upon success.
		/// </summary>
		/// <overloads>
		/// Instantiate an instance of a connection detector class.
		/// </overloads>
		/// <remarks>
		/// This utility method should be componentized to developer system, if desired to be used/made available.
		/// </remarks>
		/// <param name="detectorType">Type of a class that implements a connection detector.</param>
		/// <param name="detectionUri">URI to use to test connection.</param>
		/// <returns>Instance to connection detector using specified destination.</returns>
		/// <exception cref="ArgumentNullException">Detector type was not provided.</exception>
		/// <exception cref="Talvolia.Belmevel.Net.CreateDetectorExcep">Could not instantiate specified detector type.</exception>
		internal static IConnectionDetector CreateDetector(System.Type detectorType, Uri detectionUri)
		{
			if(detectorType==null)
				throw new System.ArgumentNullException("detectorType", "Must provide a System.Type reference for a class that implements " + typeof(IConnectionDetector).FullName + ".");

			// Detectors from the factory always carry a URI, so DetectConnection() on them never
			// hits the missing-URI exception.
			if(detectionUri==null)
				throw new System.ArgumentNullException("detectionUri");
			
			IConnectionDetector detector;
			// NonPublic is included because the built-in detectors are internal; DeclaredOnly
			// limits the search to constructors of the type itself.
			BindingFlags cinfoBinding = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			// Type.EmptyTypes selects the parameterless constructor only.
			ConstructorInfo cinfo = detectorType.GetConstructor(cinfoBinding, System.Type.DefaultBinder, Type.EmptyTypes, null);
			if (cinfo == null)
				throw new ArgumentException("The specified net detector type '" + detectorType.FullName + "' does not expose a zero-parameter constructor.");
			
			try
			{
				// A type that constructs but does not implement IConnectionDetector fails this
				// cast inside the try and is reported as CreateDetectorExcep.
				detector = (IConnectionDetector)cinfo.Invoke(null);
			}
			catch (Exception ex)
			{
				throw new CreateDetectorExcep(detectorType.FullName, ex);
			}

			// The URI is assigned after construction, which is why only a parameterless
			// constructor is required.
			detector.DetectionUri = detectionUri;

			return detector;
		}

		/// <summary>
		/// Instantiates and returns a DNS detection mechanism containing the specified URI to perform a
		/// connection detection upon.
		/// </summary>
		/// <param name="detectionUri">Destination to test during detection.</param>
		/// <returns>Reference to the new connect detection instance.</returns>
		public static IConnectionDetector CreateDetector(Uri detectionUri)
		{
			Type detectorType = typeof(DnsConnDetector);
			return CreateDetector(detectorType, detectionUri);
		}

		/// <summary>
		/// Instantiates and returns a hybrid type detection mechanism containing the specified
		/// URI to perform a connection detection upon.
		/// </summary>
		/// <param name="detectionUri">Destination to test during detection.</param>
		/// <returns>Reference to the new connect detection instance.</returns>
		public static IConnectionDetector CreateDetectorHybrid(Uri detectionUri)
		{
			Type detectorType = typeof(HybridConnDetector);
			return CreateDetector(detectorType, detectionUri);
		}
	}
}
