using System;
using System.Drawing;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Called by the hosting form to setup the environment where
	/// the preview window will appear and be managed.
	/// </summary>
	public interface IDocumentPreviewer
	{
		/// <summary>
		/// The current page being viewed.
		/// </summary>
		int CurrentPage {get;}

		/// <summary>
		/// Goes to the next page in the content. If
		/// it is already on the last page, nothing happens.
		/// </summary>
		void GoToNextPage();
	
		/// <summary>
		/// Goes to the previous page in the content. 
		/// If it is already on the first page, nothing happens.
		/// </summary>
		void GoToPreviousPage();

		/// <summary>
		/// The available zoom factors (ZoomFactor) for the document.
		/// </summary>
		IEnumerable AvailableZoomFactors
		{get;}

		/// <summary>
		/// Sets the display of the current page to the specified zoom factor. If the zoom factors passed
		/// in doesn't exist,  the object will take the next closest zoom factor in the list.
		/// Provide this:	object zf;
		///	foreach(object o in AvailableZoomFactors)
		///	{
		///		zf = o;
		///		break;
		///	}
		///	ZoomTo(zf);
		/// </summary>
		/// <param name="zoomFactor">A valid value returned from AvailableFactors.</param>
		void ZoomTo(object zoomFactor);

		/// <summary>
		/// Goes to the first page of the content.
		/// </summary>
		void GoToFirstPage();
		/// <summary>
		/// Goes to the last page of the content.
		/// </summary>
		void GoToLastPage();

		/// <summary>
		/// Event handler for when the preview image has been changed to another page;
		/// </summary>
		EventHandler ImageChanged {get;set;}

		/// <summary>
		/// Bitmap of the current page being viewed
		/// </summary>
		Image CurrentImage {get;}

		/// <summary>
		/// Shows the specified page.
		/// </summary>
		/// <param name="page">The page to show. Zero (0) is the first page.</param>
		void GoToPage(int page);
	}
}
