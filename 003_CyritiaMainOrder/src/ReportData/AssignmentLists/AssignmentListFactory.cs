/*
 * Builds assignment lists that all receive the same data-access, logging, cache and session
 * dependencies. It has one overload per AssignmentList constructor: by office id, from a loaded
 * model, or as a copy of an existing list.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.AssignmentLists;

public class AssignmentListFactory : IAssignmentListFactory
{
    private readonly IOrder _orderDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    /// <summary>
    /// Held lazily, so the delivery helper is resolved only on the first Create call; every later
    /// list gets the same instance.
    /// </summary>
    private readonly Lazy<IDeliveryHelper> _deliveryHelper;
    private readonly ICache _cache;
    private readonly IGlobalData _globalData;

    public AssignmentListFactory(IOrder orderDataSource, ICyritiaLogger cyritiaLogger, Lazy<IDeliveryHelper> deliveryHelper, ICache cache, IGlobalData globalData)
    {
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _deliveryHelper = deliveryHelper;
        _cache = cache;
        _globalData = globalData;
    }

    public AssignmentList Create(int OFF_Id)
    {
        return new AssignmentList(_orderDataSource, _cyritiaLogger, _deliveryHelper.Value, _cache, _globalData, OFF_Id);
    }

    public AssignmentList Create(Model.AssignmentList model)
    {
        return new AssignmentList(_orderDataSource, _cyritiaLogger, _deliveryHelper.Value, _cache, _globalData, model);
    }

    public AssignmentList Create(AssignmentList template)
    {
        return new AssignmentList(_orderDataSource, _cyritiaLogger, _deliveryHelper.Value, _cache, _globalData, template);
    }
}
