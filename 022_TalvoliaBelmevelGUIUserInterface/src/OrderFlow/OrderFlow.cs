/*
 * Defines a contract for forms that expose order-flow events, plus a shipment-item handler
 * signature.
 */
namespace Talvolia.Belmevel.GUI.UserInterface.OrderFlow
{
	public interface IOrderFlowForm
	{
		OrderFlowEvents OrderFlowEvents
		{ get; }
	}

	
	public delegate void ShipmentItemEventHandler(object sender, ShipmentItemEventArgs e);
}
