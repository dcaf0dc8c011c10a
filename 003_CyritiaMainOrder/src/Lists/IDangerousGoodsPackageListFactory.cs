/*
 * Declares how a DangerousGoodsPackageList is created for a Delivery and one DangerousGoods entry.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IDangerousGoodsPackageListFactory
    {
        DangerousGoodsPackageList Create(Delivery delivery, DangerousGoods dgo);
    }
}
