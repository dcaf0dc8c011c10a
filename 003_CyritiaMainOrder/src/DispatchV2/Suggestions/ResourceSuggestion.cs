/*
 * Holds one dispatch suggestion for a working session, ranked by its match kind and shipment count
 * and shown by a resource code looked up through the cache.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2.Suggestions;

public class ResourceSuggestion : SuggestionBase, IComparable
{
    protected readonly ICache _cache;
    private WorkingSessionViewModel _workingSession;
    private int _shipmentCount;

    public int ShipmentCount
    {
        get => _shipmentCount;
        set => _shipmentCount = value;
    }

    public WorkingSessionViewModel WorkingSession
    {
        get => _workingSession;
        set => _workingSession = value;
    }

    /// <summary>
    /// Orders higher SortValue first, then fewer shipments first. For example, SortValue 16 against
    /// 12 gives 12 - 16 = -4, so this one sorts earlier. An object of any other type compares as
    /// equal.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (obj is not ResourceSuggestion objResourceSuggestion)
        {
            return 0;
        }

        if (objResourceSuggestion.SortValue != SortValue)
        {
            return objResourceSuggestion.SortValue - SortValue;
        }
        return _shipmentCount - objResourceSuggestion.ShipmentCount;
    }

    /// <summary>
    /// Empty when there is no session. The office's master resource type chooses between an
    /// employee code and a vehicle code, and an id of 0 gives an empty string.
    /// </summary>
    public string ResourceName => _workingSession == null ? "" : _cache.Offices.GetSingle(_workingSession.OFF_Id).OFF_MRT_Id ==
        MRT_MasterResourceType.HumanResource ?
        _workingSession.WSE_EMP_Id == 0 ? "" : ((ICacheItemList)_cache.Employees).GetCode(_workingSession.OFF_Id, _workingSession.WSE_EMP_Id) :
        _workingSession.WSE_VHC_Id == 0 ? "" : ((ICacheItemList)_cache.Vehicles).GetCode(_workingSession.OFF_Id, _workingSession.WSE_VHC_Id);

    public ResourceSuggestion(ICache cache)
    {
        _cache = cache;
    }
}
