/*
 * Creates a PackageScanList for a delivery, supplying the stored logger and global data; the
 * collection factory is resolved from its Lazy on the first Create call and reused after that.
 */
using System;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Lists
{
  public class PackageScanListFactory : IPackageScanListFactory
  {
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly IGlobalData _globalData;
    public PackageScanListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData)
    {
      _cyritiaLogger = cyritiaLogger;
      _observableCollectionExFactory = observableCollectionExFactory;
      _globalData = globalData;
    }

    public PackageScanList Create(Delivery delivery)
    {
      var priceItemList = new PackageScanList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, delivery);
      return priceItemList;
    }
  }
}
