/*
 * Builds Damage objects by passing one shared set of collaborators to the Damage constructor. Most
 * collaborators are held as Lazy and resolved through Value only when Create runs, so building
 * this factory does not build them. After the first resolution each Lazy gives the same instance
 * to every later Damage. The data source, logger and cache are held directly and shared by every
 * Damage created. The factory passes itself into each Damage, which gives the new object a way to
 * build further damages with the same collaborators.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data;

public class DamageFactory : IDamageFactory
{
    /// <summary>
    /// Each Lazy field waits to build its factory or action until the first Create call reads
    /// Value.
    /// </summary>
    private readonly Lazy<IDamagePackageListFactory> _damagePackageListFactory;
    private readonly Lazy<IDamageAttachmentListFactory> _damageAttachmentListFactory;
    private readonly Lazy<IDamagePackageWrapperFactory> _damagePackageWrapperFactory;
    private readonly Lazy<IDamageNotificationFactory> _damageNotificationFactory;
    private readonly Lazy<IDamagePackageFactory> _damagePackageFactory;
    private readonly Lazy<IDamageAttachmentFactory> _damageAttachmentFactory;
    private readonly Lazy<IResourceHelperFactory> _resourceHelperFactory;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IShipmentAction> _shipmentAction;
    /// <summary>
    /// Held directly rather than lazily, so every Damage gets the same cache instance.
    /// </summary>
    private readonly ICache _cache;

    public DamageFactory(Lazy<IDamagePackageListFactory> damagePackageListFactory,
        Lazy<IDamageAttachmentListFactory> damageAttachmentListFactory, Lazy<IDamagePackageWrapperFactory> damagePackageWrapperFactory,
        Lazy<IDamageNotificationFactory> damageNotificationFactory, Lazy<IDamagePackageFactory> damagePackageFactory,
        Lazy<IDamageAttachmentFactory> damageAttachmentFactory, Lazy<IResourceHelperFactory> resourceHelperFactory,
        Lazy<IObservableCollectionExFactory> observableCollectionExFactory, Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
        IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger,
        Lazy<IShipmentAction> shipmentAction, ICache cache)
    {
        _damagePackageListFactory = damagePackageListFactory;
        _damageAttachmentListFactory = damageAttachmentListFactory;
        _damagePackageWrapperFactory = damagePackageWrapperFactory;
        _damageNotificationFactory = damageNotificationFactory;
        _damagePackageFactory = damagePackageFactory;
        _damageAttachmentFactory = damageAttachmentFactory;
        _resourceHelperFactory = resourceHelperFactory;
        _observableCollectionExFactory = observableCollectionExFactory;
        _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _shipmentAction = shipmentAction;
        _cache = cache;
    }

    /// <summary>
    /// Variant with no parent Delivery and no model.
    /// </summary>
    public Damage Create()
    {
        // Argument order must match the Damage constructor's parameters, and both Create overloads
        // pass the same list, so a change to that constructor needs both of them updated.
        return new Damage(_damagePackageListFactory.Value, _damageAttachmentListFactory.Value,
            _damagePackageWrapperFactory.Value, this, _damageNotificationFactory.Value,
            _damagePackageFactory.Value, _damageAttachmentFactory.Value, _resourceHelperFactory.Value,
            _observableCollectionExFactory.Value, _implementationV2FilteredListFactory.Value,
            _orderDataStructureDataSource, _cyritiaLogger, _shipmentAction.Value, _cache);
    }

    public Damage Create(Delivery parent, Model.Order.Damage model = null)
    {
        // Same argument list as above, plus the parent Delivery and an optional model that
        // defaults to null.
        return new Damage(_damagePackageListFactory.Value, _damageAttachmentListFactory.Value,
            _damagePackageWrapperFactory.Value, this, _damageNotificationFactory.Value,
            _damagePackageFactory.Value, _damageAttachmentFactory.Value, _resourceHelperFactory.Value,
            _observableCollectionExFactory.Value, _implementationV2FilteredListFactory.Value,
            _orderDataStructureDataSource, _cyritiaLogger, _shipmentAction.Value, _cache, parent, model);
    }
}
