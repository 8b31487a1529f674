/*
 * Sets a CommandBarButton's face from a bitmap embedded as a manifest resource by passing it
 * through the clipboard. The image is copied there, pasted with PasteFace, and then the
 * clipboard's earlier content is put back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Belmevel.Office
{
	public class ToolbarGraphics
	{
		private string _ButtonResourceName;
		public ToolbarGraphics()
		{
			this._ButtonResourceName = "Belmevel.Office.Resources.Splat_white_4_16x16_205c.bmp";
		}	//	end of Constructor

		public ToolbarGraphics(string resourceName)
		{
			this._ButtonResourceName = resourceName;
		}	//	end of Constructor

		/// <summary>
		/// Returns false rather than throwing when the resource is missing or not a readable
		/// bitmap. GetManifestResourceStream gives null for an unknown name, and the Bitmap
		/// constructor then throws.
		/// </summary>
		private bool CopyBitmapToClipboard()
		{
			try
			{
				Stream myStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(this._ButtonResourceName);
				Bitmap myIcon = new Bitmap(myStream);
				System.Windows.Forms.Clipboard.SetDataObject((System.Object)myIcon);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}	//	end of CopyBitmapToClipboard() method

		public bool SetButtonFace(Microsoft.Office.Core.CommandBarButton theButton)
		{
			// Captured before the copy so it can be restored afterwards. A failure while restoring
			// is ignored, but an exception from PasteFace reaches the caller.
			IDataObject objData=System.Windows.Forms.Clipboard.GetDataObject();
			
			if (this.CopyBitmapToClipboard())
			{
				theButton.PasteFace();
				try
				{
					System.Windows.Forms.Clipboard.SetDataObject((System.Object)objData);
				}
				catch
				{
				}
			}
			else
			{
				return false;
			}
			return true;
		}	//	end of SetButtonFace() method
	}
}
