/*
 * Builds DamagePackage objects with one Create overload per constructor, each passing the same
 * data source and logger. The Create with no arguments calls the constructor that always throws.
 * The Create that takes a model needs that model, while the third overload starts an empty record
 * with optional damage and package references.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DamagePackageFactory : IDamagePackageFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public DamagePackageFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    public DamagePackage Create()
    {
        return new DamagePackage(_orderDataStructureDataSource, _cyritiaLogger);
    }

    public DamagePackage Create(Delivery parent, Model.Order.DamagePackage model)
    {
        return new DamagePackage(_orderDataStructureDataSource, _cyritiaLogger, parent, model);
    }

    public DamagePackage Create(Delivery parent, Damage damage = null, Package package = null)
    {
        return new DamagePackage(_orderDataStructureDataSource, _cyritiaLogger, parent, damage, package);
    }
}
