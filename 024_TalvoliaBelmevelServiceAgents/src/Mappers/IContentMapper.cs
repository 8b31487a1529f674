using System;
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using System.Diagnostics;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Maps an IContent implementor to the EAS PrintableFile.
	/// </summary>
	internal class IContentMapper
	{
		#region Internal Methods

		/// <summary>
		/// Currently does nothing, so no content fields are filled back from the service.
		/// </summary>
		internal static void FillContent(PrintableFile fileToMap, IContent contentToFill)
		{
			// Leave empty for now.  Field names will have to be formalized with EAS team in this case.
		}

		internal static PrintableFile MapContent(IContent contentToMap, IDocument parentDoc)
		{
			PrintableFile mappedPrintableFile = new PrintableFile();

			mappedPrintableFile.Name = contentToMap.Name;
			
			// The check requires ".kdf" after the first character; otherwise the extension is
			// appended, so "x" becomes "x.kdf".
			if (contentToMap.Name.IndexOf(".kdf") > 0)
			{
				mappedPrintableFile.OriginalFileName = contentToMap.Name;
			}
			else
			{
				mappedPrintableFile.OriginalFileName = contentToMap.Name + ".kdf";
			}
			
			mappedPrintableFile.FileServiceId = null;		// Leave emtpty for now. To be determined and implemented in a future PR
			// The placeholder is used when ServerPath is null or empty.
			mappedPrintableFile.FileServiceId = "NotSpecified";
			if(contentToMap.ServerPath != null && contentToMap.ServerPath.Length > 0)
			{
				mappedPrintableFile.FileServiceId = contentToMap.ServerPath;
			}
			
			mappedPrintableFile.NumberOfPages = contentToMap.NumPages;
			mappedPrintableFile.PrintColor = contentToMap.IsBlackAndWhite ? "Black and White" : "Color";
			
			IPrintOptionInfo printingInfo = contentToMap.GetPrintingInfo();

			if (printingInfo != null)
			{
				mappedPrintableFile.PaperSize = printingInfo.GetPaperSize().Description;
				mappedPrintableFile.PaperWeight = printingInfo.PaperCode;
			}
			else
			{
				Trace.WriteLine("Invalid printing options for " + contentToMap.GetType().FullName + " provided to the MapContent method of the " + typeof(IContentMapper).FullName + " class.");
			}
			
			mappedPrintableFile.Cutting = "None";		// Default -temp
			mappedPrintableFile.Folding = "None";		// Default -temp
			mappedPrintableFile.NumberOfSides = "Single";

			if (contentToMap.IsDoubleSided)
			{
				mappedPrintableFile.NumberOfSides = "Double";
			}

			return mappedPrintableFile;
		}
		#endregion
	}
}
