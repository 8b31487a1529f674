using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDocument.
	/// </summary>
	public interface IDocument
	{	
		#region Events
		/// <summary>
		/// Fires when the Name property value has changed.
		/// </summary>
		event EventHandler NameChanged;
		/// <summary>
		/// Fires when the SheetCount property value has changed.
		/// </summary>
		event EventHandler SheetCountChanged;
		/// <summary>
		/// Fires when the collate flag has changed.
		/// </summary>
		event EventHandler CollateChanged;
		#endregion

		/// <summary>
		/// The name of the underlying content.
		/// </summary>
		string Name {get;set;}

		/// <summary>
		/// The collate setting of the documents.
		/// If set to true, the documents will be printed collated.
		/// </summary>
		bool Collate {get;set;}

		/// <summary>
		/// True if any one of the documents' content have been previewed.
		/// </summary>
		bool WasPreviewed{get;}

		/// <summary>
		/// Settings that determine whether the document has a
		/// front and/or back cover and the type, as defined by
		/// Copy IT.
		/// </summary>
		IDocumentBinding DocumentBinding{get;}

		/// <summary>
		/// Content items of one document.
		/// </summary>
		IROCollection Content{get;}

		/// <summary>
		/// The print price of the document.
		/// </summary>
		IPrintPrice PrintPrice {get;}

		/// <summary>
		/// The estimated print price of the document.
		/// </summary>
		IEstimatedPrintPrice EstimatedPrintPrice {get;}

		/// <summary>
		/// True if the document can be bound.
		/// </summary>
		bool CanBind {get;}

		/// <summary>
		/// Returns the sum of the sheet count of all the content.
		/// </summary>
		int GetSheetCount();

		/// <summary>
		/// Returns the sum of the page count of all the content.
		/// </summary>
		int PageCount {get;}

		/// <summary>
		/// The number of copies of this document printed. Not zero or negative.
		/// </summary>
		int NumberOfCopies {get;set;}

		/// <summary>
		/// Statistics collection of events regarding previews of the content of the document.
		/// </summary>
		IPreviewStatistics Statistics {get;}

		/// <summary>
		/// A string set by the client for the client's use.
		/// </summary>
		string ClientTag {get;set;}

		/// <summary>
		/// Adds a new content item to the document.
		/// </summary>
		/// <param name="filePath">The file path to the content.</param>
		/// <returns></returns>
		IContent AddNewContent(string filePath);
	
		/// <summary>
		/// Removes a content item from the document.
		/// </summary>
		/// <param name="content">The content to remove from the document.</param>
		void RemoveContent(IContent content);

		/// <summary>
		/// Generates the sku group for the document.
		/// </summary>
		/// <returns></returns>
		ISkuGroup GetSkuGroup();

		/// <summary>
		/// Validates the document properties.
		/// </summary>
		void Validate();

		/// <summary>
		/// Gets the cover code of the either cover of the document; front or back cover.
		/// </summary>
		ICoverCode GetCoverCode(CoverSideEnum coverSide);
	}
}
