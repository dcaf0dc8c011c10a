using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

/// <summary>
/// Resource crediting units of one owner: a delivery, shipment, service, price item or address.
/// </summary>
public class ResourceCreditingUnitList : ListBase<ResourceCreditingUnit>
{
    public ResourceCreditingUnitList(ICyritiaLogger cyritiaLogger, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, IOrderDataItem owner)
        : base(globalData, observableCollectionExFactory, cyritiaLogger, owner)
    {
    }
}
