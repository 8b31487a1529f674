// Stand-in for Marshal.ReleaseComObject (System.Runtime.InteropServices) on the host objects the add-ins
// release: compiled into Belmevel.Office, where it comes before the System one. COM objects are released as
// before; the stand-in host objects of stubs/Office are plain managed objects with nothing to release, on which
// the System call throws "Value must be a Com object" and cut the add-ins' code short.
namespace Belmevel.Office
{
	internal static class Marshal
	{
		public static int ReleaseComObject(object o)
		{
			if (System.Runtime.InteropServices.Marshal.IsComObject(o))
				return System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
			return 0;
		}
	}
}
