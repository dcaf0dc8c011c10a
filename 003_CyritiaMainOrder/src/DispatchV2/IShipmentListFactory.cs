/*
 * Builds a ShipmentList for an OFF_Id, given a ResourceBaseViewModel parent and a
 * DispatchViewModel.
 */
using Cyritia.Main.Order.DispatchV2.CacheData;

namespace Cyritia.Main.Order.DispatchV2;

public interface IShipmentListFactory
{
	ShipmentList Create(int OFF_Id, ResourceBaseViewModel parent, DispatchViewModel dispatchViewModel);
}
