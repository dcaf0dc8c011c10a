/*
 * Creates DeliveryCustomsInformation either empty or under a Delivery from an optional model-layer
 * counterpart.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDeliveryCustomsInformationFactory
    {
        DeliveryCustomsInformation Create();
        DeliveryCustomsInformation Create(Delivery parent, Model.Order.DeliveryCustomsInformation model = null!);
    }
}
