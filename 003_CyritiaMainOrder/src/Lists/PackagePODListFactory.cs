/*
 * Creates a PackagePODList for a delivery and its POD, supplying the stored logger and global
 * data; each Lazy factory is resolved on the first Create call and reused after that.
 */
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.Lists
{
  public class PackagePODListFactory : IPackagePODListFactory
  {
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly IGlobalData _globalData;
    private readonly Lazy<IPackagePODFactory> _packagePODFactory;
    public PackagePODListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData,
      Lazy<IPackagePODFactory> packagePODFactory)
    {
      _cyritiaLogger = cyritiaLogger;
      _observableCollectionExFactory = observableCollectionExFactory;
      _globalData = globalData;
      _packagePODFactory = packagePODFactory;
    }

    public PackagePODList Create(Delivery delivery, POD pod)
    {
      // The delivery becomes the list's parent, and the POD is set on every entry added later.
      var priceItemList = new PackagePODList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, _packagePODFactory.Value, delivery, pod);
      return priceItemList;
    }
  }
}
