/*
 * Creates a DangerousGoodsPackage either empty or under a Delivery parent from an optional
 * model-layer counterpart.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDangerousGoodsPackageFactory
    {
        DangerousGoodsPackage Create();
        DangerousGoodsPackage Create(Delivery parent, Model.Order.DangerousGoodsPackage model = null!);
    }
}
