/*
 * Declares how a PackageScanList is created for a given Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IPackageScanListFactory
    {
        PackageScanList Create(Delivery delivery);
    }
}
