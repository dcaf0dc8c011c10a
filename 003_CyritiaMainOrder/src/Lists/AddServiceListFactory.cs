/*
 * Builds one AddServiceList per delivery, passing on the logger and global data it holds. The
 * collection factory is reached through Lazy, so it is resolved on the first Create call and that
 * same instance is reused for every later list.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class AddServiceListFactory(
    ICyritiaLogger cyritiaLogger,
    Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
    IGlobalData globalData)
    : IAddServiceListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = observableCollectionExFactory;
    private readonly IGlobalData _globalData = globalData;

    public AddServiceList Create(Delivery delivery)
    {
        return new AddServiceList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, delivery);
    }
}
