/*
 * Creates an AddService either empty or for a Delivery parent with an optional PriceAddService.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IAddServiceFactory
    {
        AddService Create();
        AddService Create(Delivery parent, PriceAddService model = null!);
    }
}
