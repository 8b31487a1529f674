using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Talvolia.Belmevel.BO.Classes;
using Talvolia.Belmevel.BO.Interfaces;

namespace Talvolia.Belmevel.GUI.Controls
{
	/// <summary>
	/// Renders the pages PreviewControl shows into image files. Page 0 is the front cover, pages 1 to
	/// PageCount run through the document's contents in order, and PageCount + 1 is the back cover.
	/// Each page is ripped once through JAWSRip and kept until ResetImages.
	/// </summary>
	public class Preview : IDisposable
	{
		private Hashtable _pageFiles = new Hashtable();
		private IDocument _document = null;

		public bool HasFrontCover(IDocument document)
		{
			return document.DocumentBinding.HasFrontCover;
		}

		public bool HasBackCover(IDocument document)
		{
			return document.DocumentBinding.HasBackCover;
		}

		public string GetPreviewPage(IDocument document, int page)
		{
			if (document != _document)
			{
				ResetImages();
				_document = document;
			}
			string fileName = _pageFiles[page] as string;
			if (fileName == null)
			{
				using (Image image = RenderPage(document, page))
				{
					fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
					image.Save(fileName, ImageFormat.Png);
				}
				_pageFiles[page] = fileName;
			}
			return fileName;
		}

		public void ResetImages()
		{
			foreach (string fileName in _pageFiles.Values)
			{
				File.Delete(fileName);
			}
			_pageFiles.Clear();
		}

		public void Dispose()
		{
			ResetImages();
		}

		private Image RenderPage(IDocument document, int page)
		{
			IRipIt jaws = JAWSRip.GetJaws();
			IContent first = (IContent)document.Content[0];
			if (page < 1 || page > document.PageCount)
			{
				// A cover is a blank sheet of the document's page size in the cover's colour.
				ICoverColorType color = (page < 1) ? document.DocumentBinding.FrontCoverColor : document.DocumentBinding.BackCoverColor;
				Bitmap cover = new Bitmap(jaws.GetPageWidth(first.LocalFilePath, 1) * 100 / 72, jaws.GetPageHeight(first.LocalFilePath, 1) * 100 / 72);
				using (Graphics g = Graphics.FromImage(cover))
				{
					g.Clear((color != null) ? Color.FromArgb(color.CoverColorID) : Color.White);
				}
				return cover;
			}
			foreach (IContent content in document.Content)
			{
				if (page <= content.NumPages)
				{
					return jaws.RipPage(content.LocalFilePath, page).Image;
				}
				page -= content.NumPages;
			}
			return null;
		}
	}
}
