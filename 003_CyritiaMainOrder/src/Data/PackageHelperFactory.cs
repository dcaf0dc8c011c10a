/*
 * Creates PackageHelper instances bound to the package factory and data sources it was given. The
 * package factory is held through Lazy and resolved only inside Create, because PackageFactory in
 * turn depends on this factory. Each Create builds a new helper.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class PackageHelperFactory : IPackageHelperFactory
{
    private readonly Lazy<IPackageFactory> _dataOrderPackageFactory;
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly IOrder _orderDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public PackageHelperFactory(
        Lazy<IPackageFactory> dataOrderPackageFactory,
        IOrderDataStructure orderDataStructureDataSource, 
        IOrder orderDataSource,
        ICyritiaLogger cyritiaLogger)
    {
        _dataOrderPackageFactory = dataOrderPackageFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// The Lazy value is read here, so the package factory must be resolvable by the first call.
    /// </summary>
    public PackageHelper Create()
    {
        return new PackageHelper(
            _dataOrderPackageFactory.Value,
            _orderDataStructureDataSource,
            _orderDataSource,
            _cyritiaLogger);
    }
}
