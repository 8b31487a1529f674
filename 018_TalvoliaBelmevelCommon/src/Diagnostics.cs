using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Reflection;
using System.Diagnostics;
using System.Text;

namespace Talvolia.Belmevel.Common
{
    /// <summary>
    /// Provides any commonly-used code-level diagnostics/debugging functionality.
    /// </summary>
    public class Diagnostics
    {
        # region Construction.

        /// <summary>
        /// Initialize the diagnostics methodology to default the
        /// product name to the entry assembly name and leave the
        /// company name empty.
        /// </summary>
        public Diagnostics()
        {
        }

        /// <summary>
        /// Initialize the diagnostics methodology to a specific
        /// company and product name.
        /// </summary>
        /// <param name="companyName">Company name to use as diagnostics 'context'.</param>
        /// <param name="productName">Product name to use as diagnostics 'context'.</param>
        public Diagnostics(string companyName, string productName)
        {
            // Stored as given. The getters trim them and apply the fallbacks.
            _companyName = companyName;
            _productName = productName;
        }

        # endregion

        # region Default instance method.

        /// <summary>
        /// Returns the default instance of the diagnostics engine.
        /// </summary>
        public static Diagnostics DefaultInstance
        {
            get
            {
                // Created on first access without a lock. The default instance has no company name
                // and uses the entry assembly name as product.
                if (_defaultInstance == null)
                {
                    _defaultInstance = new Diagnostics();
                }
                return _defaultInstance;
            }
        }

        private static Diagnostics _defaultInstance = null;

        # endregion

        # region CompanyName and ProductName (context) method(s).

        /// <summary>
        /// Gets the company name exposed by this instance.
        /// </summary>
        public string CompanyName
        {
            get
            {
                if (_companyName == null)
                {
                    return String.Empty;
                }
                return _companyName.Trim();
            }
        }

        /// <summary>
        /// Returns a path that the diagnostics module can use to create and store things safely into (if any exists).
        /// </summary>
        private string ConfigAppDataPath
        {
            get
            {
                // A non-blank UserAppDataRelPath setting replaces the company/product path
                // entirely.
                string strPath = Talvolia.Belmevel.Configuration.AppSettings.GetAppSetting("UserAppDataRelPath", null);
                if (strPath == null || strPath.Trim() == string.Empty)
                {
                    strPath = string.Empty;
                    string strCompanyName = CompanyName;
                    if (strCompanyName != null && strCompanyName.Trim() != string.Empty)
                    {
                        // Each part is prefixed with a backslash; the first one is removed below.
                        // Example: company C, product P gives "C\P"; with no company it gives "P".
                        strPath += "\\" + strCompanyName.Trim();
                    }
                    strPath += "\\" + ProductName;
                    strPath = strPath.Substring(1, strPath.Length - 1); // chop off the leading '\\' garbage
                }
                else
                {
                    strPath = strPath.Trim();
                }

                // A relative path is placed under the roaming ApplicationData folder; a rooted one
                // is used as is.
                if (!Path.IsPathRooted(strPath))
                {
                    string strSpecialPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    if (!strSpecialPath.EndsWith("\\")) strSpecialPath += "\\";

                    strPath = strSpecialPath + strPath;
                }

                return strPath;
            }
        }

        /// <summary>
        /// Gets the commonly recognized 'product' name to use for default
        /// diagnostics, application data path gleaning, etc.
        /// </summary>
        public string ProductName
        {
            get
            {
                string strProductName = _productName;
                if (strProductName == null)
                {
                    strProductName = String.Empty;
                }
                else
                {
                    strProductName = strProductName.Trim();
                }
                if (strProductName == String.Empty)
                {
                    // A blank or missing product name falls back to the entry assembly's simple
                    // name.
                    strProductName = Assembly.GetEntryAssembly().GetName().Name;
                }
                return strProductName;
            }
        }

        # endregion

        # region PersistForDebug method(s) and diagnostics path information.

        /// <summary>
        /// Persist a particular file for debug purposes.
        /// </summary>
        /// <param name="xmlData">The data to write out to a file.</param>
        /// <param name="fileName">Name of the file to use to validate the uri location.</param>
        public bool PersistForDebug(string xmlData, string fileName)
        {
            // Any failure is traced and returned as false; no exception reaches the caller.
            try
            {
                // Create the uri which will point to the persist file.
                Uri uri = new Uri(this.DiagnosticsPath, fileName);

                // Create and open the persist file. Truncate if exists.
                FileStream fsPersist = new FileStream(uri.LocalPath, FileMode.Create, FileAccess.Write);

                // Determine and write out the data if any.
                byte[] bufWriteData;
                // Null or empty data still produces an empty file.
                if (xmlData != null && xmlData.Length > 0)
                {
                    bufWriteData = System.Text.Encoding.UTF8.GetBytes(xmlData);
                }
                else
                {
                    bufWriteData = new byte[0];
                }
                if (bufWriteData != null)
                {
                    int iDataLen = bufWriteData.Length;
                    if (iDataLen > 0)
                    {
                        fsPersist.Write(bufWriteData, 0, iDataLen);
                    }
                }

                // Close the persist file and return success.
                fsPersist.Close();
                return true;
            }
            catch (Exception exGen)
            {
                // Nested so that a failure while tracing still ends in the false return.
                try
                {
                    // Format a trace warning message.
                    string strMessage = "WARNING - failed to persist xml data to file";
                    // The name is only included when it is 1 to 255 characters long, which keeps
                    // the trace line bounded.
                    if (fileName != null && fileName.Length > 0 && fileName.Length <= 255)
                    {
                        strMessage += " '" + fileName + "'";
                    }
                    strMessage += " for diagnostics/debugging purposes";
                    if (exGen != null)
                    {
                        strMessage += ":  {" + exGen.GetType().FullName + "} " + exGen.Message;
                    }
                    else
                    {
                        strMessage += ".";
                    }

                    // Output the warning to the trace.
                    System.Diagnostics.Trace.WriteLine(strMessage);
                }
                catch
                {
                    // Swallow any errors (avoid locked code catastrophy).
                }

                // Return failure.
                return false;
            }
        }

        /// <summary>
        /// Gets the diagnostics persistence path as a uniform resource identifier.
        /// </summary>
        public Uri DiagnosticsPath
        {
            get
            {
                DirectoryInfo diDebug = this.DiagnosticsDirectory;
                // Checked again on every access because DiagnosticsDirectory hands back the same
                // cached DirectoryInfo.
                if (!diDebug.Exists)
                {
                    diDebug.Create();
                }

                // Return the directory followed by an ending path separator in uri form.
                string strDebugPath = diDebug.FullName;
                // Without the trailing separator, new Uri(base, name) would replace the last
                // segment. "...\Diagnostics" plus "a.xml" would give "...\a.xml" instead of
                // "...\Diagnostics\a.xml".
                if (!strDebugPath.EndsWith("\\")) strDebugPath += "\\";

                // Return the uri.
                return new Uri(strDebugPath);
            }
        }

        private DirectoryInfo DiagnosticsDirectory
        {
            get
            {
                // If not already cached, obtain the current debug directory.
                if (_diagDirInfo == null)
                {
                    // Always based relative to the application data path.
                    string strDebug = this.ConfigAppDataPath;
                    if (!strDebug.EndsWith("\\")) strDebug += "\\";
                    // Example: ApplicationData\C\P\Diagnostics.
                    strDebug += "Diagnostics";

                    // To guarantee existence, perform a local directory creation
                    DirectoryInfo diDebug = new DirectoryInfo(strDebug);
                    if (!diDebug.Exists)
                    {
                        diDebug.Create();
                    }
                    _diagDirInfo = diDebug;
                }
                return _diagDirInfo;
            }
        }

        public static string GetDebugFileName(Type contextType, Type subjectType)
        {
            string strContext = null;
            if (contextType != null)
            {
                strContext = contextType.Name;
            }
            return GetDebugFileName(strContext, subjectType);
        }

        public static string GetDebugFileName(string contextID, Type subjectType)
        {
            if (contextID == null || contextID.Trim() == string.Empty)
            {
                // A blank context falls back to "Diagnostics".
                contextID = typeof(Diagnostics).Name;
            }
            else
            {
                contextID = contextID.Trim();
            }

            string strBaseFileName = contextID;
            strBaseFileName += (subjectType != null ? "--" + subjectType.Name : string.Empty);

            // Tack on some generic timestamping.
            string strFileName = strBaseFileName;
            // The pattern is context--Subject_dd-MM-yyyy_HH.mm.ss.xml. Names only resolve to the
            // second, so two calls within one second give the same name, and PersistForDebug then
            // overwrites.
            strFileName +=
                "_" +
                DateTime.Now.Day.ToString("00") + "-" +
                DateTime.Now.Month.ToString("00") + "-" +
                DateTime.Now.Year.ToString() + "_" +
                DateTime.Now.Hour.ToString("00") + ".";
            strFileName += DateTime.Now.Minute.ToString("00") + "." + DateTime.Now.Second.ToString("00");
            // Don't forget some default file formatting.
            strFileName += ".xml";

            // Return the file name to use.
            return strFileName;
        }

        private string _companyName = null;
        private string _productName = null;
        private DirectoryInfo _diagDirInfo = null;

        # endregion

        # region InDiagnosticMode static method.

        /// <summary>
        /// Return whether the current invocation is in diagnostic mode.
        /// </summary>
        public static bool InDiagnosticMode
        {
            get
            {
                try
                {
                    string strMode = Talvolia.Belmevel.Configuration.AppSettings.GetAppSetting("mode", null);
                    // Only "debug" enables it, trimmed and in any case. Any exception while
                    // reading the setting counts as not in diagnostic mode.
                    return (strMode != null && strMode.Trim().ToLower() == "debug");
                }
                catch
                {
                    // Any errors.
                    return false;
                }
            }
        }

        # endregion

        #region StartTraceLogFile and StopTraceLogFile method(s).

        public void StartTraceLogFile()
        {
            StartTraceLogFile("TraceLog.txt");
        }

        public void StartTraceLogFile(string fileName)
        {
            try
            {
                // Any earlier listener is removed first, so this class has at most one file
                // listener registered.
                StopTraceLogFile();
            }
            catch { } // Do nothing

            try
            {
                // Fall back if non specified.
                if (fileName == null || fileName.Trim() == string.Empty)
                {
                    // The fallback uses the executing assembly's name, not ProductName.
                    fileName = Assembly.GetExecutingAssembly().GetName().Name + "_TraceLog.txt";
                }
                else
                { // Trim if specified.
                    fileName = fileName.Trim();
                }

                Uri uTraceLogFile;
                // A relative name goes under DiagnosticsPath; a rooted name is used directly.
                if (!Path.IsPathRooted(fileName))
                {
                    uTraceLogFile = new Uri(this.DiagnosticsPath, fileName);
                }
                else
                {
                    uTraceLogFile = new Uri(fileName);
                }

                // Convert the uri to a filename.
                string strFile = uTraceLogFile.LocalPath;

                // Delete the current file if it exists.
                if (File.Exists(strFile))
                {
                    // The old log is deleted, so each start begins a fresh file.
                    File.Delete(strFile);
                }

                // Add a trace listener, an instance of the System.Diagnostics.TextWriterTraceListener.
                TextWriterTraceListener twtlFileLog = new TextWriterTraceListener(strFile);
                // Trace.Listeners is process-wide, so every Trace write in the process also goes
                // to this file.
                Trace.Listeners.Add(twtlFileLog);

                // Cache the trace listener reference.
                _traceListener = twtlFileLog;

            }
            catch (Exception exGen)
            {
                // Call static method to log the error.
                LogException(exGen, "Diagnostics.StartTraceLogFile");
            }
        }

        public static void StopTraceLogFile()
        {
            // Cache the trace listener reference.
            TextWriterTraceListener twtlFileLog = _traceListener;

            // Removal and disposal each swallow errors, so the cached reference is always cleared
            // once a listener exists.
            if (twtlFileLog != null)
            {
                // Remove the file listener if exists.
                try
                {
                    if (Trace.Listeners.Contains(twtlFileLog))
                    {
                        Trace.Listeners.Remove(twtlFileLog);
                    }
                }
                catch
                {
                    // Swallow any and all errors.
                }

                // Close and dispose the trace listener if exists.
                try
                {
                    twtlFileLog.Close();
                    twtlFileLog.Dispose();
                }
                catch
                {
                    // Swallow any and all errors.
                }

                // Clear the cached listener
                _traceListener = null;
            }
        }

        # endregion

        #region LogException method.

        public static void LogException(Exception exception, string context)
        {
            // Short-circuit;
            if (exception == null)
            {
                // A null exception is ignored.
                return;
            }

            try
            {
                // Write this exception out to the application event log.
                string strLogger = Assembly.GetExecutingAssembly().GetName().Name;
                string strDetail = "Unhandled exception occured";
                if (context != null && context.Trim() != string.Empty)
                {
                    strDetail += " during " + context;
                }
                strDetail += ":  {" + exception.GetType().FullName + "} " + exception.Message;
                strDetail += "Stack trace:  {" + exception.StackTrace + "}";

                // Attempt to log the exception information.
                EventLog.WriteEntry(strLogger, strDetail, EventLogEntryType.Error, 0, 0);

                // Write out a trace avery time this occurs regardless of how many times
                System.Diagnostics.Trace.WriteLine("Exception logged from " + typeof(Diagnostics).FullName + ":  " + strDetail);
            }
            catch (Exception exLoggingFailed)
            {
                // Write out a warning to the trace about the logging system failing.
                string strWarning = "A failure occurred while attempting to log an application exception from within " + typeof(Diagnostics).FullName + ":  {" + exLoggingFailed.GetType().FullName + "} " + exLoggingFailed.Message;
                System.Diagnostics.Trace.WriteLine(strWarning);
            }
        }

        #endregion

        private static TextWriterTraceListener _traceListener = null;
    }
}
