using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Currency extra group entry for one office, backed by the cached currency extra group model, which its column
/// properties read and write through.
/// </summary>
public class CurrencyExtraGroup : CacheItem<Model.Cache.CurrencyExtraGroup>
{
    protected readonly ICache _cache;

    public int CEG_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("CEG_Id");
            }
        }
    }

    /// <summary>
    /// Fetches the cached currency extra group rows of the office; the ids narrow the result when given.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetCurrencyExtraGroups(OFF_Id, ids);
    }

    /// <summary>
    /// Loads the item from the cached model.
    /// </summary>
    public override void Load(Model.Cache.CurrencyExtraGroup model)
    {
        OFF_Id = model.OFF_Id;
        CEG_Id = model.Id;
    }

    /// <summary>
    /// Returns the rate whose CER_DateFrom is the latest one on or before orderDate, or null if
    /// every rate starts later (as the fuel extra group does for its rates).
    /// </summary>
    public CurrencyExtraRate GetCurrencyExtraRate(LocalDate orderDate)
    {
        return _cache.CurrencyExtraRates.GetAll(OFF_Id, CEG_Id).OrderByDescending(x => x.CER_DateFrom).FirstOrDefault(x => x.CER_DateFrom <= orderDate);
    }

    public CurrencyExtraGroup()
    {
    }

    public CurrencyExtraGroup(ICache cache) : base()
    {
        _cache = cache;
    }
}
