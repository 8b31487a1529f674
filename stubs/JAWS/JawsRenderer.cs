// Stands in for the JAWS renderer: the Windows COM server (CLSID 99CBD38B-710D-4D32-9C6D-3D0F4FAE5CC7)
// behind JAWSCOMWrapper.CJawsWrapperClass, which cannot be had here (no COM, no gdi32 under Mono).
// It reads PDF documents: it counts their pages, reports each page's size in points from its
// MediaBox, and renders a page as a blank white bitmap of that size. Written from the calls in
// 015's JAWSRip.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JAWSCOMWrapper
{
	public class JawsRenderer
	{
		private const int LETTER_WIDTH = 612;
		private const int LETTER_HEIGHT = 792;

		private static readonly Regex ObjectPattern = new Regex(@"\d+\s+\d+\s+obj\b(.*?)\bendobj", RegexOptions.Singleline);
		private static readonly Regex PagePattern = new Regex(@"/Type\s*/Page(?![A-Za-z])");
		private static readonly Regex PagesPattern = new Regex(@"/Type\s*/Pages\b");
		private static readonly Regex MediaBoxPattern = new Regex(@"/MediaBox\s*\[\s*([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s+([-\d.]+)\s*\]");

		private ArrayList _pageSizes = new ArrayList();
		private string _errorMsg = string.Empty;

		public bool OpenFile(string file_path)
		{
			_pageSizes.Clear();
			_errorMsg = string.Empty;
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file_path));
			if (!text.StartsWith("%PDF"))
			{
				_errorMsg = "Not a PDF document: " + file_path;
				return false;
			}

			int[] inherited = new int[] { LETTER_WIDTH, LETTER_HEIGHT };
			ArrayList pageObjects = new ArrayList();
			foreach (Match obj in ObjectPattern.Matches(text))
			{
				string body = obj.Groups[1].Value;
				if (PagesPattern.IsMatch(body))
				{
					int[] size = ReadMediaBox(body);
					if (size != null)
						inherited = size;
				}
				else if (PagePattern.IsMatch(body))
				{
					pageObjects.Add(body);
				}
			}
			foreach (string body in pageObjects)
			{
				int[] size = ReadMediaBox(body);
				_pageSizes.Add(size != null ? size : inherited);
			}
			return true;
		}

		public int PageCount
		{
			get { return _pageSizes.Count; }
		}

		public int GetPageWidth(int page_number)
		{
			return GetPageSize(page_number)[0];
		}

		public int GetPageHeight(int page_number)
		{
			return GetPageSize(page_number)[1];
		}

		public bool OutputColor
		{
			get { return true; }
		}

		public string ErrorMsg
		{
			get { return _errorMsg; }
		}

		public Bitmap RipPageBitmap(int page_number, int dpi)
		{
			int[] size = GetPageSize(page_number);
			Bitmap page = new Bitmap(Math.Max(1, size[0] * dpi / 72), Math.Max(1, size[1] * dpi / 72));
			using (Graphics g = Graphics.FromImage(page))
			{
				g.Clear(Color.White);
			}
			return page;
		}

		private int[] GetPageSize(int page_number)
		{
			if (page_number < 1 || page_number > _pageSizes.Count)
			{
				_errorMsg = "No page " + page_number + " in the document.";
				throw new ArgumentOutOfRangeException("page_number", _errorMsg);
			}
			return (int[])_pageSizes[page_number - 1];
		}

		private static int[] ReadMediaBox(string body)
		{
			Match box = MediaBoxPattern.Match(body);
			if (!box.Success)
				return null;
			double[] v = new double[4];
			for (int i = 0; i < 4; i++)
				v[i] = double.Parse(box.Groups[i + 1].Value, System.Globalization.CultureInfo.InvariantCulture);
			return new int[] { (int)Math.Round(Math.Abs(v[2] - v[0])), (int)Math.Round(Math.Abs(v[3] - v[1])) };
		}
	}
}
