using System.Drawing;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICardStockCode.
	/// </summary>
	public interface ICoverCode
	{
		/// <summary>
		/// The cover type for which the code works
		/// </summary>
		CoverTypeEnum CoverTypeID {get;}

		/// <summary>
		/// The cover color for which the code works
		/// </summary>
		Color CoverColor {get;}

		/// <summary>
		/// The paper size for which the code works
		/// </summary>
		PaperSizeEnum PaperSizeID {get;}

		/// <summary>
		/// The card stock code as defined by Copy IT.
		/// </summary>
		string Code {get;}

	}
}
