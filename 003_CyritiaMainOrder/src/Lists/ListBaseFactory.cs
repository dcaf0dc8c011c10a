/*
 * Builds ListBase instances, handing each the global data and logger given to this factory, along
 * with the parent, the optional initial items and the four flags that choose which parent updates
 * ActiveItems changes trigger.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order.Lists
{
  public class ListBaseFactory : IListBaseFactory
  {
    private readonly IGlobalData _globalData;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly ICyritiaLogger _cyritiaLogger;

    public ListBaseFactory(
      IGlobalData globalData,
      Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
      ICyritiaLogger cyritiaLogger)
    {
      _globalData = globalData;
      _observableCollectionExFactory = observableCollectionExFactory;
      _cyritiaLogger = cyritiaLogger;
    }

    public ListBase<T> Create<T>(
      IOrderDataItem parent, 
      IEnumerable<T> items = null, 
      bool setPriceDataChangedOnCollectionChanged = false,
      bool setWeightDataChangedOnCollectionChanged = false,
      bool refreshDamagePackageOnCollectionChanged = false,
      bool calculateExternalCreditOnCollectionChanged = false)
    {
      // The Lazy collection factory is resolved on the first Create call rather than at
      // construction, and that one instance is reused for every later list.
      var listbase = new ListBase<T>(_globalData, _observableCollectionExFactory.Value, _cyritiaLogger, parent, items, 
        setPriceDataChangedOnCollectionChanged, setWeightDataChangedOnCollectionChanged, 
        refreshDamagePackageOnCollectionChanged, calculateExternalCreditOnCollectionChanged);

      return listbase;
    }
  }
}
