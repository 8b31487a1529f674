// Stands in for the update agent, the COM server behind AgentWrapper.AgentClass
// (CLSID FFF2D28F-E4EE-44D9-8104-8E71556757F6) that 004's Updater creates; there is no COM here.
// It answers from UpdateAgent.txt beside the exe, one update a line, tab-separated:
// product code, kind (Info, NextUse or Software), description, operation.
// It writes what it is asked to run, and when a product's last check was reset, to UpdateAgent.log.
// With the stand-in built (UPDATE_AGENT_STANDIN), 007's ComImport AgentClass stays out.
namespace AgentWrapper
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.IO;

    public class AgentClass : IAgentEx, Agent, _IUpdateEvents_Event
    {
        // The agent's schedule interval; nothing calls SetScheduleInterval, so its default of a day holds.
        const int ScheduleIntervalDays = 1;

        public static readonly string UpdatesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateAgent.txt");
        public static readonly string LogFile = Path.ChangeExtension(UpdatesFile, ".log");

        public virtual bool IsConnectedEx(string ProductCode)
        {
            return File.Exists(UpdatesFile);
        }

        public virtual Updates EnumUpdates(string ProductCode)
        {
            UpdateEntries updates = new UpdateEntries();
            foreach (string[] fields in Read(UpdatesFile))
            {
                if (fields[0] == ProductCode)
                    updates.Add(new UpdateEntry(fields[1], fields[2], fields[3]));
            }
            return updates;
        }

        public virtual bool HasIntervalElapsed(string ProductCode)
        {
            DateTime lastCheck = DateTime.MinValue;
            foreach (string[] fields in Read(LogFile))
            {
                if (fields[0] == "ResetLastCheckPerformed" && fields[1] == ProductCode)
                    lastCheck = DateTime.Parse(fields[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return DateTime.UtcNow - lastCheck >= TimeSpan.FromDays(ScheduleIntervalDays);
        }

        public virtual void AppUpdate(string ProductCode, RunType RunType)
        {
            File.AppendAllText(LogFile, "AppUpdate\t" + ProductCode + "\t" + RunType + Environment.NewLine);
        }

        public virtual void ResetLastCheckPerformed(string ProductCode)
        {
            File.AppendAllText(LogFile, "ResetLastCheckPerformed\t" + ProductCode + "\t" + DateTime.UtcNow.ToString("o") + Environment.NewLine);
        }

        static ArrayList Read(string path)
        {
            ArrayList lines = new ArrayList();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                    lines.Add((line + "\t\t\t").Split('\t'));
            }
            return lines;
        }

        // Not called by the project.
        bool IAgentEx.HasMessages(string ProductCode) { throw new NotSupportedException(); }
        void IAgentEx.DisplayMessages(string ProductCode) { throw new NotSupportedException(); }
        Messages IAgentEx.GetMessages(string ProductCode) { throw new NotSupportedException(); }
        void IAgentEx.SetMessageFilter(string ProductCode, int nTypesAllowed) { throw new NotSupportedException(); }
        void IAgentEx.SetScheduleInterval(string ProductCode, int nDays) { throw new NotSupportedException(); }
        int IAgentEx.GetScheduleInterval(string ProductCode) { throw new NotSupportedException(); }
        void IAgentEx.DisplayScheduledMessages(string ProductCode) { throw new NotSupportedException(); }
        bool IAgentEx.IsConnected() { throw new NotSupportedException(); }
        bool IAgentEx.CanConnect() { throw new NotSupportedException(); }
        void IAgentEx.Register(string ProductCode, string ProductVersion) { throw new NotSupportedException(); }
        void IAgentEx.Unregister(string ProductCode) { throw new NotSupportedException(); }
        bool IAgentEx.AutoUpdate(string ProductCode, bool bSilent, int nOptions, int nExtraInfo) { throw new NotSupportedException(); }
        void IAgentEx.CancelAutoUpdate() { throw new NotSupportedException(); }
        void IAgentEx.SetUserData(string ProductCode, string key, string value) { throw new NotSupportedException(); }
        string IAgentEx.GetUserData(string ProductCode, string key) { throw new NotSupportedException(); }
        bool IAgentEx.CheckVersion(string ProductCode, string Version, int reserved) { throw new NotSupportedException(); }
        void IAgentEx.AppView(string ProductCode, string Version, RunType RunType, int nExtraInfo) { throw new NotSupportedException(); }
        void IAgentEx.RegisterEx(string ProductCode, string ProductVersion, string Server) { throw new NotSupportedException(); }
        void IAgentEx.SetHost(string ProductCode, string HostURL) { throw new NotSupportedException(); }
        void IAgentEx.AppViewEx(string ProductCode, string Version, RunType nType, string host, int nExtraInfo) { throw new NotSupportedException(); }
        int IAgentEx.get_UpdateMode(string ProductCode) { throw new NotSupportedException(); }
        void IAgentEx.set_UpdateMode(string ProductCode, int bEnable) { throw new NotSupportedException(); }
        LanguageCode IAgentEx.get_LanguageID(string ProductCode) { throw new NotSupportedException(); }
        void IAgentEx.set_LanguageID(string ProductCode, LanguageCode pVal) { throw new NotSupportedException(); }
        void IAgentEx.AppViewEx2(string ProductCode, string Version, RunType nType, string host, int language, int nExtraInfo) { throw new NotSupportedException(); }
        void IAgentEx.SetLauncherInterface(ILauncher pVal) { throw new NotSupportedException(); }
    }

    // The agent's update list: foreach runs over its entries.
    class UpdateEntries : ArrayList, Updates
    {
    }

    // One line of UpdateAgent.txt.
    class UpdateEntry : IUpdate
    {
        string kind, description, operation;

        public UpdateEntry(string kind, string description, string operation)
        {
            this.kind = kind;
            this.description = description;
            this.operation = operation;
        }

        public bool IsInfoUpdate() { return kind == "Info"; }
        public bool IsNextUse() { return kind == "NextUse"; }
        public bool IsSoftwareUpdate() { return kind == "Software"; }

        public string QueryValue(UpdateProperty prop)
        {
            switch (prop)
            {
                case UpdateProperty.UPDATE_PROPERTY_CONTENT_DESCRIPTION: return description;
                case UpdateProperty.UPDATE_PROPERTY_OPERATION: return operation;
                default: throw new NotSupportedException();
            }
        }

        // Not called by the project.
        void IUpdate.CancelUpdate() { throw new NotSupportedException(); }
        bool IUpdate.Download(bool bSilent) { throw new NotSupportedException(); }
        void IUpdate.Execute() { throw new NotSupportedException(); }
        void IUpdate.DownloadAndExecute() { throw new NotSupportedException(); }
        void IUpdate.ExecuteEx(string location) { throw new NotSupportedException(); }
        void IUpdate.DisconnectandContinueDownloading() { throw new NotSupportedException(); }
        string IUpdate.GetErrorDescription(int LanguageID) { throw new NotSupportedException(); }
        bool IUpdate.DownloadEx(bool bSilent, bool bBackground, string Destination) { throw new NotSupportedException(); }
        void IUpdate.Complete(bool bDeleteLocalFile) { throw new NotSupportedException(); }
        void IUpdate.SetLauncherInterface(ILauncher pVal) { throw new NotSupportedException(); }
    }
}
