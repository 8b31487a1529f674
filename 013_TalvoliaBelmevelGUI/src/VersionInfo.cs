/*
 * Exposes fixed source-location and revision strings through static properties; the instance
 * constructor does nothing and holds no state.
 */
namespace Talvolia.Belmevel.GUI
{
	/// <summary>
	/// Summary description for VersionInfo.
	/// </summary>
	public class VersionInfo
	{
		public static string SourceRoot {
			get {
                return "/trunk";
			}
		}

        public static string SourceRevision
        {
            get
            {
                return "1617";
            }
        }
		public VersionInfo()
		{
		}
	}
}
