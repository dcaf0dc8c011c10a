/*
 * Holds what a context-menu entry for one specific service type needs: the dispatch view model,
 * the target shipment row and that service type, all set by the constructor and left settable.
 */
using Cyritia.Main.Order.DispatchV2.ShipmentsView;

using Cyritia.Main.Common.CacheItems.SelectableItems;
namespace Cyritia.Main.Order.DispatchV2.ContextMenues;

public class ContextMenuAddServiceSpecificEditorViewModel
{
    public DispatchViewModel DispatchViewModel { get; set; }
    public ShipmentRowViewModel Shipment { get; set; }
    public PriceAddServiceType AddServiceType { get; set; }
    public ContextMenuAddServiceSpecificEditorViewModel(DispatchViewModel dispatchViewModel, ShipmentRowViewModel shipment, PriceAddServiceType addServiceType)
    {
        DispatchViewModel = dispatchViewModel;
        Shipment = shipment;
        AddServiceType = addServiceType;
    }
}
