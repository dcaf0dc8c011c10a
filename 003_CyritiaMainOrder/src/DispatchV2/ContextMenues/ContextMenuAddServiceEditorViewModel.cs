/*
 * Holds the dispatch view model and the shipment row that a context-menu editor entry acts on; the
 * constructor only stores the two.
 */
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
namespace Cyritia.Main.Order.DispatchV2.ContextMenues;

public class ContextMenuAddServiceEditorViewModel
{
    public ShipmentRowViewModel Shipment { get; set; }
    public DispatchViewModel DispatchViewModel { get; set; }

    public ContextMenuAddServiceEditorViewModel(DispatchViewModel dispatchViewModel, ShipmentRowViewModel shipment)
    {
        DispatchViewModel = dispatchViewModel;
        Shipment = shipment;
        
    }
}
