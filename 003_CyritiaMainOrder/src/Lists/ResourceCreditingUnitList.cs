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

    /// <summary>
    /// The active unit of one status sharing, or null.
    /// </summary>
    public ResourceCreditingUnit GetForStatus(int STS_Id) => ActiveItems.FirstOrDefault(r => r.RCU_STS_Id == STS_Id);

    /// <summary>
    /// The active units of the normal type (RCU_RCT_Id 1).
    /// </summary>
    public List<ResourceCreditingUnit> NormalItems => ActiveItems.Where(r => r.RCU_RCT_Id == (int)Model.Tables.RCT_ResourceCreditingUnitType.Normal).ToList();
}
