/*
 * Creates an Address either empty or for a Delivery, with optional from and to shipments and an
 * optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IAddressFactory
    {
        Address Create();
        Address Create(Delivery parent, Shipment? shipmentFrom = null, Shipment? shipmentTo = null, Model.Order.Address model = null!);
    }
}
