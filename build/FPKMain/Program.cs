using System;
using System.Windows.Forms;

namespace Talvolia.Belmevel.GUI.UserInterface
{
	/// <summary>
	/// The start of FPKMain.exe, the main program.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Controller.Instance.Run(args);
		}
	}
}
