/*
 * Builds one DamageAttachmentList per delivery from the logger and global data it holds. The
 * collection factory sits behind Lazy, so it is created on the first Create call and that instance
 * is then shared by every list this factory makes.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class DamageAttachmentListFactory(
    ICyritiaLogger cyritiaLogger,
    Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
    IGlobalData globalData)
    : IDamageAttachmentListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = observableCollectionExFactory;
    private readonly IGlobalData _globalData = globalData;

    public DamageAttachmentList Create(Delivery delivery)
    {
        return new DamageAttachmentList(_cyritiaLogger, _observableCollectionExFactory.Value, _globalData, delivery);
    }
}
