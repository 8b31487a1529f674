/*
 * Keeps one shared, XML-serializable record of the running application: a GUID, a private-install
 * flag, an office plug-in flag, an install date and a named statistics collection. The private
 * constructor fills the fields from configuration settings and adds two starting statistics. It
 * then takes the install date from the creation time of the folder holding this assembly, and
 * falls back to the current time if that lookup throws. Outside this class, the object is reached
 * only through GetInstance.
 */
using System;
using System.IO;

using SystemConfiguration = Talvolia.Belmevel.Configuration.ConfigurationSettings;

using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Serialization;
using BOClasses = Talvolia.Belmevel.BO.Classes;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Summary description for ApplicationInstance.
	/// </summary>
	[XmlSerializable]
	public class ApplicationInstance : IApplication
	{
		public static ApplicationInstance GetInstance()
		{
			// The object is created on the first call, and every later call returns that same
			// object.
			if(_staticSharedInstance == null) _staticSharedInstance = new ApplicationInstance();
			return _staticSharedInstance;
		}

		private static ApplicationInstance _staticSharedInstance = null;

		[XmlSerializable] StatisticCollection statistics;

		private ApplicationInstance()
		{
			statistics = new StatisticCollection();
			_private = SystemConfiguration.IsPrivateInstall;
			_guid = SystemConfiguration.UpdaterIniGuid.ToString();
			this.statistics.Add("INSTALLSOURCE", SystemConfiguration.InstallSource);
			this.statistics.Add("CLIENT_VERSION", SystemConfiguration.ClientVersion);

			try
			{
				// Location points at the loaded assembly file, so fi.Directory is the folder it
				// was loaded from.
				FileInfo fi = new FileInfo(this.GetType().Assembly.Location);
				if (fi != null)
					_install = fi.Directory.CreationTime;
			}
			catch(Exception)
			{
				// if we somehow cannot get any other 'install' date for this
				// assembly, we just use the time that we were created (right now!)
				_install = DateTime.Now;
				System.Diagnostics.Trace.WriteLine("Unable to get creation date from assembly.");
			}
		}

		[XmlSerializable] string _guid;
		public string ApplicationGuid
		{
			get { return _guid; }
            set { _guid = value; }
		}

		[XmlSerializable] bool _private;

        [XmlSerializable] bool _office;
        public bool OfficePlugInInstalled
        {
            get { return _office; }
            set { _office = value; }
        }

		public IStatisticCollection Statistics
		{
			get	{ return this.statistics; }
		}

		public IStatistic AddStatistic(string name)
		{
			// A statistic added here starts with an empty string as its value.
			return this.statistics.Add( name, string.Empty );
		}

		public void RemoveStatistic(IStatistic statistic)
		{
			this.statistics.Remove(statistic);
		}

		[XmlSerializable] DateTime _install;
		public DateTime InstallDate { get { return _install; } }
	}
}
