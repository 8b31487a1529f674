namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for ITalvoliaProductionLocation.
	/// </summary>
	public interface ITalvoliaProductionLocation
	{
		/// <summary>
		/// The store name where the shipment or main package was created.
		/// </summary>
		string StoreName {get;set;}

		/// <summary>
		/// The unique identifier of the store where the shipment or main package was
		/// created.
		/// </summary>
		string StoreNumber {get;set;}

		/// <summary>
		/// Contact information of the location of the pickup
		/// </summary>
		IContact LocationContactInfo {get;}		
	}
}
