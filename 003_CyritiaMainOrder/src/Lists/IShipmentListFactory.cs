/*
 * Declares how a ShipmentList is created for a given Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IShipmentListFactory
    {
        ShipmentList Create(Delivery delivery);
    }
}
