// Stand-ins for the parts of the SCRIBBLE image viewer's interop that 009_SCRIBBLELib names but does
// not hold (the type library import and stdole, which can't be had here). Nothing calls them: the
// viewer control itself is the managed AxSCRIBBLELib.AxImageViewer beside this file.
namespace SCRIBBLELib
{
	public interface _DImageViewerEvents_Event
	{
	}
}

namespace stdole
{
	public interface StdPicture
	{
	}
}
