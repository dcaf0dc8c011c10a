/*
 * Declares how a PackagePODList is created from a Delivery and a POD.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IPackagePODListFactory
    {
        PackagePODList Create(Delivery delivery, POD pod);
    }
}
