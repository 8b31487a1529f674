/*
 * Converts a shipment item in both directions. MapShipmentItem builds a ShipmentItem from the tag,
 * the mapped document and NumCopies as Quantity. FillShipmentItem writes the returned document
 * prices, the quantity and the tag back onto the business item, with IDocumentMapper handling the
 * document part.
 */
using Talvolia.Belmevel.BO.Interfaces;
using Talvolia.Belmevel.ServiceAgents.OrderServices;

namespace Talvolia.Belmevel.ServiceAgents.Mappers
{
	/// <summary>
	/// Summary description for ShipmentItemMapper.
	/// </summary>
	internal class IShipmentItemMapper
	{
		internal static ShipmentItem MapShipmentItem(IShipmentItem shipmentItemToMap)
		{
			ShipmentItem shipItem = new ShipmentItem();
			shipItem.ClientTag = shipmentItemToMap.ClientTag;
			shipItem.Document = IDocumentMapper.MapDocument(shipmentItemToMap.Document);
			shipItem.Quantity = shipmentItemToMap.NumCopies;

			return shipItem;
		}

		internal static void FillShipmentItem(ShipmentItem shipmentItemToMap, IShipmentItem shipmentItemToFill)
		{
			IDocumentMapper.FillDocument(shipmentItemToMap.Document, shipmentItemToFill.Document);
			shipmentItemToFill.NumCopies = shipmentItemToMap.Quantity;
			shipmentItemToFill.ClientTag = shipmentItemToMap.ClientTag;
		}
	}
}
