using System.Drawing;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IRipResult.
	/// </summary>
	public interface IRipResult
	{
		/// <summary>
		/// This holds the rendered page; Bitmap is IDisposable, and the holder of the result is
		/// responsible for it.
		/// </summary>
		Bitmap Image { get; set;}
		JAWSOrientation orientation { get; set;}
	}
}
