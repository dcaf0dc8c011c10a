/*
 * Builds a DangerousGoodsPackageList for a given delivery and dangerous-goods record. Both the
 * collection factory and the dangerous-goods package factory are wrapped in Lazy, so each is
 * resolved on the first Create call, and every list built afterwards receives those same two
 * instances along with the shared logger and global data.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class DangerousGoodsPackageListFactory(
    ICyritiaLogger cyritiaLogger,
    Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
    IGlobalData globalData,
    Lazy<IDangerousGoodsPackageFactory> dangerousGoodsPackageFactory) : IDangerousGoodsPackageListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = observableCollectionExFactory;
    private readonly IGlobalData _globalData = globalData;
    private readonly Lazy<IDangerousGoodsPackageFactory> _dangerousGoodsPackageFactory = dangerousGoodsPackageFactory;

    public DangerousGoodsPackageList Create(Delivery delivery, DangerousGoods dgo)
    {
        return new DangerousGoodsPackageList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, _dangerousGoodsPackageFactory.Value, delivery, dgo);
    }
}
