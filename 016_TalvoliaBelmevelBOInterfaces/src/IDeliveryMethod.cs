using System;

namespace Talvolia.Belmevel.BO.Interfaces
{
	/// <summary>
	/// Summary description for IDeliveryMethod.
	/// </summary>
	public interface IDeliveryMethod
	{
		/// <summary>
		/// The long description of the delivery method.
		/// </summary>
		string Name {get;}

		/// <summary>
		/// Account number for the shipper.
		/// </summary>
		string AccountNumber {get;set;}

		/// <summary>
		/// The day and time both the item is to be produced
		/// whether it is pickup up or shipped.
		/// </summary>
		System.DateTime ProduceByDate {get;set;}

		/// <summary>
		/// The production location of the pickup or shipment origination point.
		/// </summary>
		ITalvoliaProductionLocation ProductionLocation {get;set;}

		/// <summary>
		/// True if the production location has been set.
		/// </summary>
		bool ProductionLocationDefined {get;}

		/// <summary>
		/// Validates the Delivery Method info.
		/// </summary>
		void Validate();
	}
}
