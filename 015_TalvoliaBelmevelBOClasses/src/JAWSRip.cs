using System;
using System.Drawing;
using System.Runtime.InteropServices;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.Configuration;
using Talvolia.Belmevel.Exceptions;
using Talvolia.Belmevel.BO.Resources;
using System.Diagnostics;

namespace Talvolia.Belmevel.BO.Classes
{

    public class JAWSRip : IRipIt, IDisposable
	{
        /// <summary>
        /// LANDSCAPE is a constant for the orientation STRING of "LANDSCAPE" 
        /// </summary>
        private const string LANDSCAPE = "LANDSCAPE";

		private static JAWSRip _jawsRip = null;
		private static JAWSCOMWrapper.JawsRenderer _jawswrapper = null;
		/// <summary>
		/// This path is shared by all callers, so it always names the file that the single wrapper
		/// has open.
		/// </summary>
		private static string _currentlyOpenFile = "";
		// Returns BOOL indicating if render OutputColor is ON.
		public bool OutputColor()
		{
			return _jawswrapper.OutputColor;
		}
		private JAWSRip()
		{
			if(_jawswrapper == null)
			{
				_jawswrapper = new JAWSCOMWrapper.JawsRenderer();
			}
		}

		/// <summary>
		/// Every caller gets the same instance and therefore the same open document.
		/// </summary>
		public static JAWSRip GetJaws()
		{
			if(_jawsRip == null)
			{
				_jawsRip = new JAWSRip() ;
			}
			return _jawsRip;
		}

        /// <summary>
        /// Returns the number of pages in a given file
        /// </summary>
        /// <param name="filePath">JAWS file, which contains 
        /// the rendering engine and page information</param>
        /// <returns>The number of pages in the specified file</returns>
		public int PageCount(string filePath)
		{
			// Each public method opens the file first so the wrapper's page data belongs to
			// filePath.
			OpenFile(filePath);
			int ret = _jawswrapper.PageCount;
			return ret;
		}

        /// <summary>
        /// Returns the width of the indicated Page number.  Page number is 1 based.
        /// </summary>
        /// <param name="filePath">JAWS file, which contains 
        /// the rendering engine and page information</param>
        /// <param name="pageNum">The page number that user wishes width for</param>
        /// <returns>The width of the indicated page number</returns>
		public int GetPageWidth(string filePath, int pageNum)
		{
			OpenFile(filePath);
			int ret = _jawswrapper.GetPageWidth(pageNum);
			return ret;
		}

        /// <summary>
        /// Returns the height of the indicated Page number.  Page number is 1 based.
        /// </summary>
        /// <param name="filePath">JAWS file, which contains 
        /// the rendering engine and page information</param>
        /// <param name="pageNum">The page number that user wishes height for</param>
        /// <returns>The height of the indicated page number</returns>
		public int GetPageHeight(string filePath, int pageNum)
		{
			OpenFile(filePath);
			int ret = _jawswrapper.GetPageHeight(pageNum);
			return ret;
		}
        
        /// <summary>
        /// Render the page numbered pageNum. Pages are numbered from 1 to the number of pages
        /// </summary>
        /// <param name="filePath">JAWS file, which contains 
        /// the rendering engine and page information</param>
        /// <param name="pageNum">The page number that user wishes to RIP</param>
        /// <returns>An image containing the RIP references in a
        /// RipResult object.  Additionally contains orientation
        /// information.</returns>
		public IRipResult RipPage(string filePath, int pageNum)
		{
			OpenFile(filePath);
			IRipResult ret = null;
			try
			{
				ret = new RipResult();
				ret.Image = _jawswrapper.RipPageBitmap(pageNum, 100);
				// Set the orientation for the retrieved image
				if(ret.Image.Width > ret.Image.Height)
				{
					// Only a strictly wider image is marked landscape; a square or tall page keeps
					// the orientation RipResult starts with.
					ret.orientation = JAWSOrientation.LANDSCAPE;
				}
			}
			catch(Exception ex)
			{
				// ErrorMsg is read from the wrapper after the failure to add its own text. The
				// failure is traced and null returned, so callers must check for null.
				String message = "Exception : " + ex.Message + " Jaws ErrorMsg:" + _jawswrapper.ErrorMsg;
				Trace.WriteLine(message);
				return null;
			}
			return ret;

		}

		private void OpenFile(string filePath)
		{
			try
			{
				// Only a different path reopens the file; repeat calls with the same path reuse
				// the open document. The cached path is set only after OpenFile succeeds, so a
				// failed open is retried next time.
				if(_currentlyOpenFile != filePath)
				{
					_jawswrapper.OpenFile(filePath);
					_currentlyOpenFile = filePath;
				}
			}
			catch(ArgumentOutOfRangeException ex)
			{
				String mess = ex.InnerException.Message;
				// An out-of-range error whose inner message contains "Non-negative" is reported as
				// EmptyDocumentException; any other one is rethrown.
				if(mess.IndexOf("Non-negative") >= 0)
				{
					throw new EmptyDocumentException();
				}
				else
				{
					throw ex;
				}
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			GC.SuppressFinalize(this);
		}

		#endregion

		int jawsDPI = ConfigurationSettings.DPI;
	}
}
