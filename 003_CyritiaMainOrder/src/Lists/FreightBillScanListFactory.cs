/*
 * Builds one FreightBillScanList per delivery from the logger and global data it holds. The
 * collection factory is behind Lazy, so it is resolved on the first Create call and that instance
 * is reused for every later list.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class FreightBillScanListFactory(
    ICyritiaLogger cyritiaLogger,
    Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
    IGlobalData globalData) : IFreightBillScanListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = observableCollectionExFactory;
    private readonly IGlobalData _globalData = globalData;

    public FreightBillScanList Create(Delivery parent)
    {
        return new FreightBillScanList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, parent);
    }
}
