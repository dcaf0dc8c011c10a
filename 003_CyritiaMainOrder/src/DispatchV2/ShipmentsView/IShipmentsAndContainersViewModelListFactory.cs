/*
 * Declares how a ShipmentsAndContainersViewModelList is built over an ObservableCollectionEx of
 * rows and a single ContainerTypes value.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public interface IShipmentsAndContainersViewModelListFactory
    {
        ShipmentsAndContainersViewModelList Create(
            ObservableCollectionEx<ShipmentRowViewModel> items,
            ShipmentRowViewModel.ContainerTypes type);
    }
}
