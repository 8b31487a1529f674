/*
 * Writes formatted trace lines gated by the MCS_TRACE TraceSwitch. Errors are written at Error
 * level and above, framed by lines of asterisks; warnings and messages are written at Warning
 * level and above. Each line is prefixed with the date, time, thread id and the calling type and
 * method. A shared counter flushes Trace after every eleventh write.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Office;
using Microsoft.Office.Core;

namespace Microsoft.MCS.Components
{
	public class MCSDebug
	{
		private const int CACHE_COUNT = 10;
		private static System.Diagnostics.TraceSwitch m_tsTraceLevel = null;
		private static int m_iCounter = 0;
		static MCSDebug()
		{
			m_tsTraceLevel = new System.Diagnostics.TraceSwitch("MCS_TRACE", "");
		}
		public static void WriteError(string Message, params object[] Values)
		{
			if (m_tsTraceLevel.TraceError)
			{
				if (Message != "" && Message != null)
				{
					WriteOutput("********************************************************************************");
					WriteOutput(Message, Values);
					WriteOutput("********************************************************************************");
				}
			}
		}
		public static void WriteWarning(string Message, params object[] Values)
		{
			if (m_tsTraceLevel.TraceWarning)
			{
				if (Message != "" && Message != null)
				{
					WriteOutput(Message, Values);
				}
			}
		}
		/// <summary>
		/// TraceInfo is true only when TraceWarning is too, so messages appear at Warning level and
		/// above.
		/// </summary>
		public static void WriteMessage(string Message, params object[] Values)
		{
			if (m_tsTraceLevel.TraceInfo || m_tsTraceLevel.TraceWarning)
			{
				if (Message != "" && Message != null)
				{
					WriteOutput(Message, Values);
				}
			}
		}
		/// <summary>
		/// The returned tick count is the cookie to pass to WriteMethodEnd.
		/// </summary>
		public static int WriteMethodStart(string MethodName)
		{
			WriteMessage(MethodName + " Start");
			return Environment.TickCount;
		}
		public static void WriteMethodEnd(string MethodName)
		{
			WriteMethodEnd(MethodName, 0);
		}
		/// <summary>
		/// Elapsed milliseconds are shown only for a nonzero cookie below the current tick count.
		/// For example, cookie 5000 read at tick 5250 writes "Name End Elapsed('250')", while
		/// cookie 0 writes "Name End".
		/// </summary>
		public static void WriteMethodEnd(string MethodName, int Cookie)
		{
			if (Cookie != 0 && Cookie < Environment.TickCount)
			{
				WriteMessage(string.Format("{0} End Elapsed('{1}')", MethodName, Environment.TickCount - Cookie));
			}
			else
			{
				WriteMessage(MethodName + " End");
			}
		}
		private static void WriteOutput(string Message, params object[] Values)
		{
			if (Values != null)
			{
				Message = string.Format(Message, Values);
			}
			// Frame 2 skips WriteOutput and the public Write method that called it, so the prefix
			// names that method's caller. For WriteMethodStart and WriteMethodEnd, which call
			// WriteMessage, the name shown is that helper itself.
			StackFrame callingFrame = new StackFrame(2);
			MethodBase callingMethod = callingFrame.GetMethod();
			Type callingType = callingMethod.DeclaringType;
			Trace.Write(string.Format("[{0} {1} Thread {2}] {3}::{4}() ",
				DateTime.Now.ToShortDateString(),
				DateTime.Now.ToLongTimeString(),
				AppDomain.GetCurrentThreadId(),
				callingType.Name,
				callingMethod.Name));
			Trace.WriteLine(Message);
			// Starting from 0, the eleventh write raises the counter to 11, which triggers a flush
			// and resets the counter to 0.
			m_iCounter++;
			if (m_iCounter > CACHE_COUNT)
			{
				m_iCounter = 0;
				Trace.Flush();
			}
		}
	}
}
