/*
 * Declares how an AddServiceList is created for a given Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IAddServiceListFactory
    {
        AddServiceList Create(Delivery delivery);
    }
}
