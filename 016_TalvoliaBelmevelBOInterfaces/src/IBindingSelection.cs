using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBindingSelection.
	/// </summary>
	public interface IBindingSelection
	{
		/// <summary>
		/// Link back to binding type.
		/// </summary>
		BindingTypeEnum BindingTypeID {get;set;}

		/// <summary>
		/// The binding type.
		/// </summary>
		IBindingType BindingType { get; set;}

		/// <summary>
		/// The front cover type.
		/// </summary>
		CoverTypeEnum FrontCoverTypeID { get;set;}

		/// <summary>
		/// The back cover type.
		/// </summary>
		CoverTypeEnum BackCoverTypeID { get; set;}

		/// <summary>
		/// True if the front cover is defined.
		/// </summary>
		bool HasFrontCover {get;}

		/// <summary>
		/// True if the back cover is defined.
		/// </summary>
		bool HasBackCover {get;}
		
		/// <summary>
		/// The front cover color property
		/// </summary>
		ICoverColorType FrontCoverColor {get;set;}

		/// <summary>
		/// The back cover color property.
		/// </summary>
		ICoverColorType BackCoverColor {get;set;}

		/// <summary>
		/// String that uniquely identifies the binding.
		/// </summary>
		string Key {get;}
	}

	
}
