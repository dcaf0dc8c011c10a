/*
 * Builds DamageAttachment objects and hands each one the attachment factory, the order data source
 * and the logger that this factory holds. The attachment factory is held as Lazy and resolved
 * through Value on the first Create, and the same instance is reused after that.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data;

public class DamageAttachmentFactory : IDamageAttachmentFactory
{
    private readonly Lazy<IAttachmentFactory> _dataAttachmentFactory;
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public DamageAttachmentFactory(Lazy<IAttachmentFactory> dataAttachmentFactory,
        IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
    {
        _dataAttachmentFactory = dataAttachmentFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Calls the constructor that always throws, so this call never returns an object.
    /// </summary>
    public DamageAttachment Create()
    {
        return new DamageAttachment(_dataAttachmentFactory.Value, _orderDataStructureDataSource, _cyritiaLogger);
    }

    public DamageAttachment Create(Delivery parent, Model.Order.DamageAttachment model = null)
    {
        return new DamageAttachment(_dataAttachmentFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, parent, model);
    }
}
