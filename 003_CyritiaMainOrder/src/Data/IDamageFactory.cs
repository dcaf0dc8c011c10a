/*
 * Creates a Damage either empty or under a Delivery from an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDamageFactory
    {
        Damage Create();
        Damage Create(Delivery parent, Model.Order.Damage model = null!);
    }
}
