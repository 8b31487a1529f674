using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IApplication.
	/// </summary>
	public interface IApplication
	{
		/// <summary>
		/// A GUID used to uniquely the identify this application. It is internal
		/// to the PC using this application.
		/// </summary>
		string ApplicationGuid {get; set;}

		/// <summary>
		/// The day and time the application was installed.
		/// </summary>
		DateTime InstallDate {get;}

		/// <summary>
		/// True if 2003 Office Plug-in has been installed.
		/// </summary>
		bool OfficePlugInInstalled {get; set;}
		
		/// <summary>
		/// Collection of statistics collected by the application
		/// </summary>
		IStatisticCollection Statistics {get;}

		/// <summary>
		/// Adds a new statistic to the application.
		/// </summary>
		/// <param name="name">Name of the statistic.</param>
		/// <returns>The new statistic.</returns>
		IStatistic AddStatistic(string name);

		/// <summary>
		/// Removes a statistic for the application.
		/// </summary>
		/// <param name="statistic">The statistic to remove.</param>
		void RemoveStatistic(IStatistic statistic);
	}
}
