namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICoverType.
	/// </summary>
	public interface ICoverType : IOptionsListItem
	{
		/// <summary>
		/// The ID of the cover type.
		/// </summary>
		CoverTypeEnum CoverTypeID {get;}

		/// <summary>
		/// True if there is no back or front cover
		/// </summary>
		bool IsNone {get;}

		/// <summary>
		/// True if cover color option is required or appropriate, otherwise false.
		/// </summary>
		bool AllowCoverColor {get;}
	}
}
