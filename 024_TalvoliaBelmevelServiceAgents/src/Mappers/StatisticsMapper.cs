/*
 * Builds the StatisticsHeader sent to the order service from an IApplication. It carries the
 * application key, the install date and a list of name, value and sequence entries.
 */
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for StatisticsMapper.
	/// </summary>
	internal class StatisticsMapper
	{
		/// <summary>
		/// Maps belmevel application statistics to eas application statistics
		/// </summary>
		/// <param name="application"></param>
		/// <returns></returns>
		internal static StatisticsHeader MapStatistics(IApplication application)
		{
			// A null application yields a null header.
			StatisticsHeader eApp = null;

			if(application != null)
			{
				eApp = new StatisticsHeader();
				eApp.Application = new Application();
				eApp.Application.ApplicationKey = application.ApplicationGuid;
				eApp.Application.InstallDate = application.InstallDate;

				// The Statistics array is created only when at least one entry exists. With none,
				// it stays as the new header had it.
				if (application.Statistics != null && application.Statistics.Count > 0)
				{
					eApp.Statistics = new Statistic[application.Statistics.Count];

					for(int i=0;i<application.Statistics.Count;i++)
					{
						eApp.Statistics[i] = new Statistic();
						// Name becomes Key. Entries keep their list order, and Sequence is copied
						// rather than renumbered.
						eApp.Statistics[i].Key = application.Statistics[i].Name;
						eApp.Statistics[i].Value = application.Statistics[i].Value;
						eApp.Statistics[i].Sequence = application.Statistics[i].Sequence;
					}
				}
			}
			return eApp;
		}
	}
}
