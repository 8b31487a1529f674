using System;
using System.Drawing;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IContent.
	/// </summary>
	public interface IContent
	{
		/// <summary>
		/// Contains the settings for the paper of the documents.
		/// </summary>
		IDocumentPaper DocumentPaper{get;}

		/// <summary>
		/// If set to true, the content will be printed in color.
		/// A value of false will print the content in black & white
		/// as long as the value doesn't conflict with the printing type.
		/// </summary>
		bool IsColor{get; set;}

		/// <summary>
		/// If set to true, the content will be printed in black & white
		/// as long as the value doesn't conflict with the printing type.
		/// A value of false will print the content in color.
		/// </summary>
		bool IsBlackAndWhite{get; set;}

		/// <summary>
		/// Returns true if the content needs to be drilled.
		/// </summary>
		/// <returns></returns>
		bool CheckIsDrilled();

        /// <summary>
		/// Tells the kiosk what type of printing is to be used to print this content.
		/// </summary>
		ColorPrintEnum ColorPrintFlag{get;set;}

		/// <summary>
		/// If set to true, the content will be printed double sided.
		/// A value of false will print the content single sided.
		/// </summary>
		bool IsDoubleSided{get; set;}

		/// <summary>
		/// If set to true, the content will be printed single sided.
		/// A value of false will print the content double sided.
		/// </summary>
		bool IsSingleSided{get; set;}

		/// <summary>
		/// Gets the printing type info based on printing settings
		/// </summary>
		/// <returns>IPrintOption object.</returns>
		IPrintOptionInfo GetPrintingInfo();

		/// <summary>
		/// The printing options (colour, sides, paper) of this content.
		/// </summary>
		IPrintOptionSet GetPrintingOptions();

		/// <summary>
		/// The number of pages in the content.
		/// </summary>
		int NumPages{get;set;}

		/// <summary>
		/// The number of sheets in the content.
		/// </summary>
		int SheetCount {get;}

		/// <summary>
		/// Name of the content
		/// </summary>
		string Name {get;set;}

		/// <summary>
		/// The file name if the content has already been uploaded
		/// to the server. An empty string (length 0) indicates the 
		/// content has not been uploaded to the server.
		/// </summary>
		string ServerPath{get;set;}

		/// <summary>
		/// Full path to the file.
		/// </summary>
		string LocalFilePath{get;set;}

		#region Events
		/// <summary>
		/// Fires when the Name property has changed.
		/// </summary>
		event EventHandler NameChanged;
		/// <summary>
		/// Fires when the NumPages property has changed.
		/// </summary>
		event EventHandler NumPagesChanged;
		#endregion

		/// <summary>
		/// Image that represents the first page on this content.
		/// </summary>
		Image PreviewThumbNailImage{get;}

		/// <summary>
		/// Path to the encrypted file on the user's machine if one exists.
		/// </summary>
		string EncryptedFileLocation{get;}

		#region Events 2
		/// <summary>
		/// Fires when the PreviewThumbNailImage has changed.
		/// </summary>
		event EventHandler PreviewThumbNailImageChanged;
		#endregion

		#region Size of Content
		/// <summary>
		/// Size of the content.
		/// </summary>
		PaperSizeEnum ContentSize{get;}
		/// <summary>
		/// Name of the content size.
		/// </summary>
		string ContentSizeDescription{get;}
		#endregion
	}
}
