/*
 * Pairs a Damage with a Package in a DamagePackageWrapper.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface IDamagePackageWrapperFactory
    {
        DamagePackageWrapper Create(Damage damage, Package package);
    }
}
