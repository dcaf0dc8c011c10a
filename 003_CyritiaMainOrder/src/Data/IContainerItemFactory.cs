/*
 * Creates a ContainerItem either empty or under a Delivery from an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IContainerItemFactory
    {
        ContainerItem Create();
        ContainerItem Create(Delivery parent, Model.Order.ContainerItem model = null!);
    }
}
