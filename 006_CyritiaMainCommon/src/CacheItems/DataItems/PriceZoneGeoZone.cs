using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.DataItems;

/// <summary>
/// Price zone geo zone entry for one office, backed by the cached price zone geo zone model, which its column
/// properties read and write through.
/// </summary>
public class PriceZoneGeoZone : CacheItem<Model.Cache.PriceZoneGeoZone>
{
    protected readonly ICache _cache;

    public int PZG_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PZG_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached price zone geo zone rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetPriceZoneGeoZones(OFF_Id, parentIds, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.PriceZoneGeoZone model)
    {
        OFF_Id = model.OFF_Id;
        PZG_Id = model.Id;
    }

    public PriceZoneGeoZone()
    {
    }

    public PriceZoneGeoZone(ICache cache) : base()
    {
        _cache = cache;
    }
}
