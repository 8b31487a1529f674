using System.Drawing;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ICardStockColor.
	/// </summary>
	public interface ICoverColorType : IOptionsListItem
	{
		/// <summary>
		/// The ID of this color.
		/// </summary>
		int CoverColorID {get;}

		/// <summary>
		/// The name of the color for use in this program.
		/// </summary>
		string Name {get;}

		/// <summary>
		/// The user-displayable description of the color option. Can differ from Name.
		/// Can also have line breaks and other formatting characters.
		/// </summary>
		string Description {get;}

		/// <summary>
		/// The actual color of the cover stock.
		/// </summary>
		Color ColorDesc {get;}
	}
}
