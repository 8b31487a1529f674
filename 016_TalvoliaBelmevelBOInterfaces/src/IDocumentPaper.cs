using System;
using System.Collections;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDocumentPaper.
	/// </summary>
	public interface IDocumentPaper
	{
		/// <summary>
		/// The available colors in which the paper is offered.
		/// The items in the collection are IPaperType objects.
		/// </summary>
		IEnumerable AvailableColors
		{get;}

		/// <summary>
		/// This pairs with PaperTypeID below, which is read-only and exposes the enum identity of
		/// the paper type.
		/// </summary>
		IPaperType PaperType {get;set;}

		/// <summary>
		/// PaperColorChanged is declared for this property. No event is declared for PaperType.
		/// </summary>
		IPaperColor PaperColor {get;set;}

		/// <summary>
		/// This is a read-only enum view; change the paper through PaperType.
		/// </summary>
		PaperTypeEnum PaperTypeID {get;}

		#region Events
		/// <summary>
		/// Represents the Paper Color property has changed.
		/// </summary>
		event EventHandler PaperColorChanged;
		#endregion
	}
}
