/*
 * Wraps a shipment as a suggestion whose sort order comes only from its match kind.
 */
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2.Suggestions;

public class ShipmentSuggestion : SuggestionBase, IComparable
{
    private ShipmentViewModel _shipment;

    public ShipmentViewModel Shipment
    {
        get => _shipment;
        set => _shipment = value;
    }

    public int CompareTo(object obj)
    {
        if (obj is not ShipmentSuggestion objShipmentSuggestion)
        {
            return 0;
        }

        // Higher SortValue sorts first, because the other's value minus this one's is negative.
        // Equal values and objects of other types compare as 0.
        return objShipmentSuggestion.SortValue != SortValue ? objShipmentSuggestion.SortValue - SortValue : 0;
    }
}
