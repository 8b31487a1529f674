using System;
using System.Drawing;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDocumentBinding.
	/// </summary>
	public interface IDocumentBinding
	{
		/// <summary>
		/// The front cover options: list of ICoverType
		/// </summary>
		IROCollection AvailableFrontCover {get;}

		/// <summary>
		/// The front cover color options: list of ICoverColorType
		/// </summary>
		IROCollection AvailableFrontCoverColors {get;}

	    /// <summary>
		/// The back cover options: list of ICoverType
		/// </summary>
		IROCollection AvailableBackCover {get;}

		/// <summary>
		/// The back cover color options: list of ICoverColorType
		/// </summary>
		IROCollection AvailableBackCoverColors {get;}

		/// <summary>
		/// Graphical thumbnail representing this document bind--with cover options applied.
		/// </summary>
		Image PreviewThumbNailImage {get;}

		/// <summary>
		/// Front cover color chosen.
		/// </summary>
		ICoverColorType FrontCoverColor {get;set;}

		/// <summary>
		/// Back cover color chosen.
		/// </summary>
		ICoverColorType BackCoverColor {get;set;}

		/// <summary>
		/// Front cover type chosen.
		/// </summary>
		ICoverType FrontCover {get;set;}

		/// <summary>
		/// Back cover type chosen.
		/// </summary>
		ICoverType BackCover {get;set;}

		/// <summary>
		/// Binding type chosen.
		/// </summary>
		IBindingType BindingType {get;set;}

		/// <summary>
		/// Returns a collection of values to uniquely identify this binding configuration.
		/// </summary>
		string UniqueID {get;}
		
		#region Has Cover
		/// <summary>
		/// Returns true if front cover specified.
		/// </summary>
		bool HasFrontCover {get;}
		/// <summary>
		/// Returns true if back cover specified.
		/// </summary>
		bool HasBackCover {get;}
		/// <summary>
		/// Returns true if a valid front cover color is specified.
		/// </summary>
		bool FrontCoverColorValid {get;}
		/// <summary>
		/// Returns true if a valid back cover color is specified.
		/// </summary>
		bool BackCoverColorValid {get;}
		#endregion

		#region Events
		/// <summary>
		/// Occurs when the FrontCoverColor has changed.
		/// </summary>
		event EventHandler FrontCoverColorChanged;
		/// <summary>
		/// Occurs when the BackCoverColor has changed.
		/// </summary>
		event EventHandler BackCoverColorChanged;
		/// <summary>
		/// Occurs when the FrontCover has changed.
		/// </summary>
		event EventHandler FrontCoverChanged;
		/// <summary>
		/// Occurs when the BackCover has changed.
		/// </summary>
		event EventHandler BackCoverChanged;
		/// <summary>
		/// Occurs when the BindingType has changed.
		/// </summary>
		event EventHandler BindingTypeChanged;
		/// <summary>
		/// Occurs when the FrontCoverColorValid has changed.
		/// </summary>
		event EventHandler FrontCoverColorValidChanged;
		/// <summary>
		/// Occurs when the BackCoverColorValid has changed.
		/// </summary>
		event EventHandler BackCoverColorValidChanged;
		/// <summary>
		/// Occurs when the PreviewThumbNailImage has changed.
		/// </summary>
		event EventHandler PreviewThumbNailImageChanged;
		#endregion
	}
}
