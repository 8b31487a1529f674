using System;
using System.Reflection;

namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// The detailed version box: the source the program was built from and every loaded
	/// assembly with its version.
	/// </summary>
	public class dlgVersionInfo : dlgSimpleVersionInfo
	{
		public dlgVersionInfo()
		{
			this.Text = "Version Details";
			txtInfo.AppendText(Environment.NewLine + "Source " + VersionInfo.SourceRoot + " revision " + VersionInfo.SourceRevision);
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				txtInfo.AppendText(Environment.NewLine + assembly.GetName().Name + " " + assembly.GetName().Version.ToString());
			}
		}
	}
}
