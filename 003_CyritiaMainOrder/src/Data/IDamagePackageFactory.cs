/*
 * Creates a DamagePackage empty, from a required model, or by linking an optional Damage and
 * Package; a call with only the parent picks the last overload.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data
{
    public interface IDamagePackageFactory
    {
        DamagePackage Create();
        DamagePackage Create(Delivery parent, Model.Order.DamagePackage model);
        DamagePackage Create(Delivery parent, Damage damage = null!, Package package = null!);
    }
}
