namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IBindingType.
	/// </summary>
	public interface IBindingType : IOptionsListItem
	{
		/// <summary>
		/// The binding type ID.
		/// </summary>
		BindingTypeEnum BindingTypeID {get;}

		/// <summary>
		/// The result is an IBindingOptions collection, read by index up to Count.
		/// </summary>
		IBindingOptions GetBindingOptions();

		/// <summary>
		/// The result is an ICoverTypeOptions list of the cover types.
		/// </summary>
		ICoverTypeOptions GetCoverTypes();
	}
}
