/*
 * Describes one shipment as a pickup stop and a delivery stop, together with its distance, lock
 * and pickup flags, resource, vehicle categories, quantities and required equipment.
 */
using System.Diagnostics;
using System.Linq;
using System.Xml;

namespace Cyritia.Main.GisProvider.Data;

[DebuggerDisplay("{GetDescription()}")]
public class ShipmentCoordinates
{
    public int Id { get; set; }

    public ShipmentCoordinate From { get; set; }

    public ShipmentCoordinate To { get; set; }

    public Distance Distance { get; set; }

    public bool IsLocked { get; set; }

    public bool IsPickedUp { get; set; }

    public int ResourceId { get; set; }

    public int[] VehicleCategories { get; set; }

    public int[] Quantities { get; set; }

    public string[] RequiredVehicleEquipment { get; set; }

    public ShipmentCoordinate GetActiveShipmentCoordinate()
    {
        // Once the shipment is flagged as picked up, the delivery stop is returned instead of the
        // pickup stop.
        return (IsPickedUp) ? To : From;
    }

    /// <summary>
    /// The copy gets its own pickup and delivery stops, so routing results written onto it leave
    /// this shipment unchanged.
    /// </summary>
    public ShipmentCoordinates Copy()
    {
        // The clone is shallow, so the arrays and the distance stay shared with the original.
        var copy = (ShipmentCoordinates)MemberwiseClone();
        copy.From = From?.Copy();
        copy.To = To?.Copy();
        return copy;
    }

    public string GetDescription()
    {
        var r = $"{Id} - {From?.Description} {From?.SortOrder} -> {To?.Description} {To?.SortOrder}";

        // Characters that XML does not allow are removed, for example control characters in a stop
        // description.
        return new string(r.Where(XmlConvert.IsXmlChar).ToArray());
    }

    public override string ToString()
    {
        return $"{From?.Description} {From?.SortOrder} - {To?.Description} {To?.SortOrder}";
    }
}
