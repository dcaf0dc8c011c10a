/*
 * Builds Package objects and hands each one the collaborators it needs. Most collaborators arrive
 * wrapped in Lazy and are resolved only when Create runs, so the factories can be wired up before
 * any of them is used. PackageHelperFactory holds this factory through Lazy in the same way, which
 * lets the two refer to each other. Every Package receives this factory itself, so it can produce
 * further packages with the same wiring.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class PackageFactory : IPackageFactory
{
    /// <summary>
    /// Lazy fields have .Value read on every Create call, so the first Create resolves them. The
    /// plain fields below are passed on exactly as they were given.
    /// </summary>
    private readonly Lazy<IPackageScanListFactory> _packageScanListFactory;
    private readonly Lazy<IAddServiceFactory> _dataAddServiceFactory;
    private readonly Lazy<IPackageWeightCorrectionFactory> _packageWeightCorrectionFactory;
    private readonly Lazy<IPackageScanFactory> _dataPackageScanFactory;
    private readonly Lazy<IPackageHelperFactory> _packageHelperFactory;
    private readonly Lazy<IListBaseFactory> _listBaseFactory;
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly IOrder _orderDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IPackageAction> _packageAction;
    private readonly ICache _cache;

    public PackageFactory(
        Lazy<IPackageScanListFactory> packageScanListFactory,
        Lazy<IAddServiceFactory> dataAddServiceFactory,
        Lazy<IPackageWeightCorrectionFactory> packageWeightCorrectionFactory,
        Lazy<IPackageScanFactory> dataPackageScanFactory,
        Lazy<IPackageHelperFactory> packageHelperFactory,
        Lazy<IListBaseFactory> listBaseFactory,
        IOrderDataStructure orderDataStructureDataSource,
        IOrder orderDataSource,
        ICyritiaLogger cyritiaLogger,
        Lazy<IPackageAction> packageAction,
        ICache cache)
    {
        _packageScanListFactory = packageScanListFactory;
        _dataAddServiceFactory = dataAddServiceFactory;
        _packageWeightCorrectionFactory = packageWeightCorrectionFactory;
        _dataPackageScanFactory = dataPackageScanFactory;
        _packageHelperFactory = packageHelperFactory;
        _listBaseFactory = listBaseFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _packageAction = packageAction;
        _cache = cache;
    }

    /// <summary>
    /// Builds a package with no parent Delivery and no model. Use the overload below when the
    /// package belongs to a delivery.
    /// </summary>
    public Package Create()
    {
        // The argument order must match the Package constructor. Passing this lets the new package
        // create sibling packages through the same factory.
        return new Package(
            _packageScanListFactory.Value, 
            _dataAddServiceFactory.Value,
            _packageWeightCorrectionFactory.Value,
            _dataPackageScanFactory.Value, 
            _packageHelperFactory.Value, 
            this,
            _listBaseFactory.Value,
            _orderDataStructureDataSource, 
            _orderDataSource, 
            _cyritiaLogger, 
            _packageAction.Value,
            _cache);
    }

    /// <summary>
    /// Wiring is the same as Create(), plus the owning delivery and an optional model. The model
    /// defaults to null and reaches the Package constructor unchanged.
    /// </summary>
    public Package Create(Delivery parent, Model.Order.Package model = null)
    {
        return new Package(
            _packageScanListFactory.Value, 
            _dataAddServiceFactory.Value,
            _packageWeightCorrectionFactory.Value,
            _dataPackageScanFactory.Value, 
            _packageHelperFactory.Value, 
            this, 
            _listBaseFactory.Value,
            _orderDataStructureDataSource, 
            _orderDataSource, 
            _cyritiaLogger, 
            _packageAction.Value,
            _cache,
            parent,
            model);
    }
}
