using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IOptionsEngine.
	/// </summary>
	public interface IOptionsEngine
	{
		/// <summary>
		/// Returns the filters object that defines the list intersect.
		/// </summary>
		IOptionSelectionSet FilterSettings {get;}

		/// <summary>
		/// The resulting print color options after the filter is applied.
		/// </summary>
		IOptionsList PrintColorOptions {get;}

		/// <summary>
		/// The resulting paper types options after the filter is applied.
		/// </summary>
		IOptionsList PaperTypeOptions {get;}

		/// <summary>
		/// The resulting paper colors options after the filter is applied.
		/// </summary>
		IOptionsList PaperColorOptions {get;}

		/// <summary>
		/// The resulting binding type options after the filter is applied.
		/// </summary>
		IOptionsList BindingTypeOptions {get;}

		/// <summary>
		/// The resulting cover type options after the filter is applied.
		/// </summary>
		ICoverTypeOptions CoverTypeOptions {get;}

		/// <summary>
		/// The resulting front cover color options after the filter is applied.
		/// </summary>
		IOptionsList FrontCoverColorOptions {get;}

		/// <summary>
		/// The resulting back cover color options after the filter is applied.
		/// </summary>
		IOptionsList BackCoverColorOptions {get;}

		/// <summary>
		/// The resulting front cover color options after the filter is applied
		/// when the back cover has no cover type
		/// </summary>
		IOptionsList EmptyCoverColorOptions {get;}

		/// <summary>
		/// The resulting paper size options after the filter is applied.
		/// </summary>
		IPaperSizeOptions PaperSizeOptions {get;}

		/// <summary>
		/// Gets for the combination of identifying characteristics, gets the SKU.
		/// </summary>
		/// <param name="commonSkuName">The common name of the SKU.</param>
		/// <param name="defaultSkuCode">The default sku to use if no matching SKU is found.</param>
		/// <returns></returns>
		ISKUValue GetCommonSku(string commonSkuName,string defaultSkuCode);

		/// <summary>
		/// A new query criteria for the binding amounts.
		/// </summary>
		/// <returns>Bindings sku quantity criteria object.</returns>
		IBindingQuery NewBindingQuery();

		/// <summary>
		/// A new query criteria for the bindings.
		/// </summary>
		/// <returns>The binding choices defined by the language.</returns>
		IBindingSelection NewBindingSelection();

		/// <summary>
		/// Generates a single binding options object based on the amount of documents.
		/// </summary>
		/// <param name="bindingQuery">Object containg the properties of the binding chosen.</param>
		/// <param name="printOptions">Object containg the properties of the printing options.</param>
		/// <returns></returns>
		IBindingOption GetBindingOption(IBindingQuery bindingQuery,IPrintOptionSet printOptions);

		/// <summary>
		/// Generates a list of binding options object based on the amount of documents.
		/// </summary>
		/// <param name="bindingQuery">Object containg the properties of the binding chosen.</param>
		/// <param name="printOptions">Object containg the properties of the printing options.</param>
		/// <returns></returns>
		IBindingOptions GetBindingOptions(IBindingQuery bindingQuery, IPrintOptionSet printOptions);

		/// <summary>
		/// Get binding object.
		/// </summary>
		/// <param name="BindingTypeID"></param>
		/// <returns></returns>
		IBindingType GetBindingType(BindingTypeEnum BindingTypeID);

		/// <summary>
		/// Get binding object.
		/// </summary>
		/// <param name="BindingTypeID"></param>
		/// <returns></returns>
		IBindingType GetBindingType(int BindingTypeID);

		/// <summary>
		/// Get paper size object.
		/// </summary>
		/// <param name="paperSizeID"></param>
		/// <returns></returns>
		IPaperSize GetPaperSize(PaperSizeEnum paperSizeID);

		/// <summary>
		/// Gets the card stock code.
		/// </summary>
		/// <param name="coverType">The type of cover stock.</param>
		/// <param name="coverColor">The color of the cover stock.</param>
		/// <param name="paperSize">The paper size of the cover stock.</param>
		/// <returns>The card code.</returns>
		ICoverCode GetCoverCode(CoverTypeEnum coverType, System.Drawing.Color coverColor, PaperSizeEnum paperSize);

		/// <summary>
		/// Gets the card stock code.
		/// </summary>
		/// <param name="coverType">The cover type.</param>
		/// <param name="coverColor">The cover color type.</param>
		/// <param name="paperSize">The paper size.</param>
		ICoverCode GetCoverCode(ICoverType coverType,ICoverColorType coverColor,IPaperSize paperSize);

		/// <summary>
		/// Represents the none cover type option.
		/// </summary>
		ICoverType CoverTypeNone
		{get;}

		/// <summary>
		/// Represents the default cover type option.
		/// </summary>
		ICoverType DefaultCoverType
		{get;}

	}
}
