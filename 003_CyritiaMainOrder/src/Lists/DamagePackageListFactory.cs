/*
 * Builds one DamagePackageList per delivery from the logger and global data it holds. The
 * collection factory sits behind Lazy, so it is created on the first Create call and that instance
 * is shared by every later list.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class DamagePackageListFactory(ICyritiaLogger cyritiaLogger,
    Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
    IGlobalData globalData) : IDamagePackageListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = observableCollectionExFactory;
    private readonly IGlobalData _globalData = globalData;

    public DamagePackageList Create(Delivery delivery)
    {
        return new DamagePackageList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, delivery);
    }
}
