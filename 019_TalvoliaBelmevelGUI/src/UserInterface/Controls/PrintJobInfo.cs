using System.Drawing;

namespace Talvolia.Belmevel.GUI.UserInterface.Controls
{
	/// <summary>
	/// Summary description for PrintJobInfo.
	/// </summary>
	public class PrintJobInfo
	{
		/// <summary>
		/// Both fields start as null.
		/// </summary>
		public Bitmap imgIcon;
		public string Desc;

		public PrintJobInfo()
		{

		}

	}
}
