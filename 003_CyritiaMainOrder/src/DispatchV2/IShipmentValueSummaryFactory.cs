/*
 * Builds a ShipmentValueSummary for a single OFF_Id.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IShipmentValueSummaryFactory
{
	ShipmentValueSummary Create(int OFF_Id);
}
