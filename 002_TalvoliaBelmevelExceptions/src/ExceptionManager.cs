using System;
using System.IO;
using Talvolia.Belmevel.Common;
using Talvolia.Belmevel.Configuration;

namespace Talvolia.Belmevel.Exceptions
{
	/// <summary>
	/// Records errors the program handles without stopping: through Diagnostics (event log and
	/// trace) and in error.log in the user's folder, which the unknown-error message names.
	/// </summary>
	public class ExceptionManager
	{
		public ExceptionManager(){}

		public void HandleException(Exception exception)
		{
			if (exception == null)
				return;

			Diagnostics.LogException(exception, typeof(ExceptionManager).FullName);
			try
			{
				File.AppendAllText(ConfigurationSettings.UserBaseSavePath + LOG_FILE_NAME,
					DateTime.Now.ToString("s") + "  " + exception.ToString() + Environment.NewLine);
			}
			catch (Exception exLoggingFailed)
			{
				// The log must not raise errors of its own.
				System.Diagnostics.Trace.WriteLine("Failed to write " + LOG_FILE_NAME + ":  " + exLoggingFailed.Message);
			}
		}

		private const string LOG_FILE_NAME = "error.log";
	}
}
