/*
 * Carries one quantity choice for a context menu: the dispatch view model, the target shipment
 * row, the service type and the quantity, with the quantity's text shown as its header.
 */
using Cyritia.Main.Order.DispatchV2.ShipmentsView;

using Cyritia.Main.Common.CacheItems.SelectableItems;
namespace Cyritia.Main.Order.DispatchV2.ContextMenues;

public class ContextMenuAddServiceQuantityViewModel
{
    public DispatchViewModel DispatchViewModel { get; set; }
    public ShipmentRowViewModel Shipment { get; set; }
    public PriceAddServiceType AddServiceType { get; set; }
    public int Quantity { get; set; }
    /// <summary>
    /// Recomputed on each read from Quantity, so a quantity of 3 gives the header "3".
    /// </summary>
    public string Header
    {
        get
        {
            return Quantity.ToString();
        }
    }
    public ContextMenuAddServiceQuantityViewModel(DispatchViewModel dispatchViewModel, ShipmentRowViewModel shipment, PriceAddServiceType addServiceType, int quantity)
    {
        DispatchViewModel = dispatchViewModel;
        Shipment = shipment;
        AddServiceType = addServiceType;
        Quantity = quantity;
    }
}
