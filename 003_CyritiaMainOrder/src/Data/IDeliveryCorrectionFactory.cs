/*
 * Creates a DeliveryCorrection either empty or under a Delivery parent from an optional
 * model-layer DeliveryCorrection instance.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public interface IDeliveryCorrectionFactory
    {
        DeliveryCorrection Create();
        DeliveryCorrection Create(Delivery parent, Model.Order.DeliveryCorrection model = null!);
    }
}
