using System;

using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.BO.Classes
{
	/// <summary>
	/// Statistics that are aggregated together for Preview
	/// </summary>
	public class PreviewStatistics : StatisticCollection, IPreviewStatistics
	{
		/// <summary>
		/// Creates the Statistics of type Preview
		/// </summary>
		public PreviewStatistics()
		{		
		}

		internal PreviewStatistics(StatisticCollection innerStats)
		{
			if (innerStats == null)
			{
				throw new ArgumentNullException("innerStats");
			}

			// Shares the inner collection's data set, not a copy, so counts read or reset through
			// this wrapper are the same ones the inner collection holds.
			_statsDataSet = innerStats._statsDataSet;
		}

		/// <summary>
		/// Gets the number of times the a customer clicked on the Preview tab.
		/// </summary>
		public ICountStatistic PreviewTabUsage
		{
			get
			{
				return GetCountStat("PreviewTabUsage");
			}
		}

		/// <summary>
		/// Gets the number of times a customer clicked on the Preview button from the Order
		/// </summary>
		public ICountStatistic PreviewButtonUsage
		{
			get
			{
				return GetCountStat("PreviewButtonUsage");
			}
		}

		/// <summary>
		/// Gets the number of times a customer viewed a pop-up Preview window
		/// </summary>
		public ICountStatistic PreviewPopUpCount
		{
			get
			{
				return GetCountStat("PreviewPopUpCount");
			}
		}

		/// <summary>
		/// Gets the number of times a customer declined to view a pop-up Preview window.
		/// </summary>
		public ICountStatistic PreviewDeclinedCount
		{
			get
			{
				return GetCountStat("PreviewDeclinedCount");
			}
		}

		/// <summary>
		/// Gets the total number of times a customer has pressed the Preview link.
		/// </summary>
		public int TotalPreviewCount
		{
			get
			{
				// Only the tab and button counts are summed; pop-up views and declines are not
				// part of the total.
				return this.PreviewTabUsage.Count + this.PreviewButtonUsage.Count;
			}
		}

		/// <summary>
		/// Resets the preview count statistics.
		/// </summary>
		public void ResetPreviewCount()
		{
			// Resets all four counters, including the pop-up and declined counts that the total
			// leaves out.
			this.PreviewTabUsage.Reset();
			this.PreviewButtonUsage.Reset();
			this.PreviewPopUpCount.Reset();
			this.PreviewDeclinedCount.Reset();
		}

		private ICountStatistic GetCountStat(string name)
		{
			// Each call builds a new wrapper over the named entry, with "0" passed as its default
			// value.
			return new CountStatistic(GetByName(name, 0.ToString())); 
		}
	}

}
