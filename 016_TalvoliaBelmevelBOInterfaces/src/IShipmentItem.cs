using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IShipmentItem.
	/// </summary>
	public interface IShipmentItem
	{
		
		/// <summary>
		/// Object with properties defining one or more documents and/or content items.
		/// </summary>
		IDocument Document {get;}

		/// <summary>
		/// The number of copies of this document printed. Not zero or negative.
		/// </summary>
		int NumCopies{get;set;}

		/// <summary>
		/// Represents information of prints, colors...
		/// </summary>
		IEstimatedPrintPrice EstimatedPrintPrice {get;}
		
		/// <summary>
		/// Represents information of prints, colors...
		/// </summary>
		IPrintPrice PrintPrice {get;}

		/// <summary>
		/// True if the associated Document.Collate is allowed.
		/// </summary>
		bool CanCollate {get;}

		/// <summary>
		/// A stringfor the client (the hosting application, user interface) to store
		/// for its own purposes.
		/// </summary>
		string ClientTag{get;set;}
		#region Events
		/// <summary>
		/// Fires when the NumCopies property value has changed.
		/// </summary>
		event EventHandler NumCopiesChanged;
		/// <summary>
		/// Fires when the CanCollate property value has changed.
		/// </summary>
		event EventHandler CanCollateChanged;
		#endregion

		/// <summary>
		/// Validates the contents of the shipment item.
		/// </summary>
		void Validate();
	}
}
