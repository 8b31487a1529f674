namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Specific interface of statistics for previewing of documents.
	/// </summary>
	public interface IPreviewStatistics : IStatisticCollection
	{
		/// <summary>
		/// Represents the preview tab selection count.
		/// </summary>
		ICountStatistic PreviewTabUsage{get;}
		/// <summary>
		/// Represents the preview button selection count.
		/// </summary>
		ICountStatistic PreviewButtonUsage{get;}
		/// <summary>
		/// Represents the preview window pop-up count.
		/// </summary>
		ICountStatistic PreviewPopUpCount{get;}
		/// <summary>
		/// Represents the number of times the user declined to preview the documents.
		/// </summary>
		ICountStatistic PreviewDeclinedCount{get;}
		/// <summary>
		/// The total number of preview attempts.
		/// </summary>
		int TotalPreviewCount {get;}

		/// <summary>
		/// Sets all internal counters to zero.
		/// </summary>
		void ResetPreviewCount();
	}
}
