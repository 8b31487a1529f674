/*
 * Copies an ICourier's fields onto a new CourierInfo for the order service, casting the courier
 * type enum to int and renaming Name to CourierName.
 */
using Talvolia.Belmevel.ServiceAgents.OrderServices;
using Talvolia.Belmevel.BO.Interfaces;
namespace Talvolia.Belmevel.ServiceAgents
{
	/// <summary>
	/// Summary description for ICourierMapper.
	/// </summary>
	internal class ICourierMapper
	{
		internal static CourierInfo MapCourier(ICourier courierToMap)
		{
			CourierInfo mappedCourier = new CourierInfo();
			mappedCourier.AccountNumber = courierToMap.AccountNumber;
			mappedCourier.CourierName = courierToMap.Name;
			mappedCourier.CourierType = (int)courierToMap.CourierType;
			mappedCourier.PickupDate = courierToMap.PickupDate;
			// Reads Value from PrioriyType, so that member must be set before mapping.
			mappedCourier.Priority = courierToMap.PrioriyType.Value;
			mappedCourier.TrackingNumber = courierToMap.TrackingNumber;
			return mappedCourier;
		}
	}
}
