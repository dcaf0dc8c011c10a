/*
 * Builds a PriceListHelper from one Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface IPriceListHelperFactory
    {
        PriceListHelper Create(Delivery delivery);
    }
}
