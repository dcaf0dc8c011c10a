/*
 * Creates a ConsignedAddress for a Delivery, optionally tied to from and to shipments.
 */
namespace Cyritia.Main.Order.Data
{
    public interface IConsignedAddressFactory
    {
        ConsignedAddress Create(Delivery parent);
        ConsignedAddress Create(Delivery parent, Shipment? shipmentFrom, Shipment? shipmentTo);
    }
}
