/*
 * Creates a DeliveryCapacity either empty or under a Delivery parent from an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDeliveryCapacityFactory
    {
        DeliveryCapacity Create();
        DeliveryCapacity Create(Delivery parent, Model.Order.DeliveryCapacity model = null!);
    }
}
