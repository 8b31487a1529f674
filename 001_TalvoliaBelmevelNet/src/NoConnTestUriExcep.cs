using System;

namespace Talvolia.Belmevel.Net
{
	/// <summary>
	/// Thrown when connection detection is attempted without a URI to test against.
	/// </summary>
	public class NoConnTestUriExcep : Exception
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		internal NoConnTestUriExcep() : base()
		{
		}

		/// <summary>
		/// Override the Exception.Message property to be more helpful
		/// </summary>
		public override string Message
		{
			get
			{
				// The message names the assembly that raised it, taken at runtime from the
				// exception type.
				return "No Uri specified for use by the process of detecting network connectivity " +
					"as performed within the " + this.GetType().Assembly.GetName().Name + " assembly.";
			}
		}
   }
}
