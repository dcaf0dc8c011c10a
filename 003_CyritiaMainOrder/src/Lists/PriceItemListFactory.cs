/*
 * Creates a PriceItemList for a delivery and passes through whether ActiveItems changes should
 * also set the delivery's PriceDataChanged; the collection factory is taken from its Lazy on the
 * first Create call and reused afterwards.
 */
using System;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Lists
{
  public class PriceItemListFactory : IPriceItemListFactory
  {
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly IGlobalData _globalData;
    public PriceItemListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData)
    {
      _cyritiaLogger = cyritiaLogger;
      _observableCollectionExFactory = observableCollectionExFactory;
      _globalData = globalData;
    }

    public PriceItemList Create(Delivery del, bool setPriceDataChangedOnCollectionChanged = false)
    {
      var priceItemList = new PriceItemList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, del, setPriceDataChangedOnCollectionChanged);
      return priceItemList;
    }
  }
}
