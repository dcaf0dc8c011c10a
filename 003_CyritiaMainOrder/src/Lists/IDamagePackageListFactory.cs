/*
 * Declares how a DamagePackageList is created for a given Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IDamagePackageListFactory
    {
        DamagePackageList Create(Delivery delivery);
    }
}
