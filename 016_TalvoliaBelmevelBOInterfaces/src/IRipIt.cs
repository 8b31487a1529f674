namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IRipIt.
	/// </summary>
	public interface IRipIt
	{
		/// <summary>
		/// Pages are addressed by pageNum, and IDocumentPreviewer counts from 0.
		/// </summary>
		int PageCount (string filePath);
		int GetPageWidth(string filePath,int pageNum);
		int GetPageHeight(string filePath,int pageNum);
		IRipResult RipPage(string filePath,int pageNum);
	}
}
