/*
 * Creates a DangerousGoods item either empty or under a Delivery from an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDangerousGoodsFactory
    {
        DangerousGoods Create();
        DangerousGoods Create(Delivery parent, Model.Order.DangerousGoods model = null!);
    }
}
