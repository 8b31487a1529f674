namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBindingOption.
	/// </summary>
	public interface IBindingOption
	{
		/// <summary>
		/// The SKU for the binding.
		/// </summary>
		ISKUValue BindingSKU {get;}

		/// <summary>
		/// The binding chosen.
		/// </summary>
		IBindingType BindingType { get; }

		/// <summary>
		/// The cover type chosen.
		/// </summary>
		CoverTypeEnum CoverTypeID { get; }

		/// <summary>
		/// The cover color chosen.
		/// </summary>
		ICoverColorType CoverColor { get; }

		/// <summary>
		/// The min number of sheets this binding supports.
		/// </summary>
		int MinSheetCount{ get;}

		/// <summary>
		/// The max number of sheets this binding supports.
		/// </summary>
		int MaxSheetCount{ get;}
		}
}
