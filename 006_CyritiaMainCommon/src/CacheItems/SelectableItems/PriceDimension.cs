/*
 * Wraps a price dimension model from the V2 cache and, after loading, can replace its name with an
 * office-specific label. GetData asks the ICache for the office's price dimensions by id list, and
 * Load copies the model's office, id and name. PostLoadActions then looks up the office through
 * the injected cache. Load must run before PostLoadActions, since the lookup needs OFF_Id and
 * PRD_Id.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;
public class PriceDimension : CacheItem<Model.Cache.PriceDimension>
{
    protected readonly ICache _cache;

    #region Public properties
    public int PRD_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PRD_Id");
            }
        }
    }

    public string PRD_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PRD_Name");
            }
        }
    }
    #endregion

    /// <summary>
    /// parentIds is not used; only the office and the id list reach the source.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int>? parentIds, List<int>? ids)
    {
        return cacheDataSource.GetPriceDimensions(OFF_Id, ids);
    }

    public override void Load(Model.Cache.PriceDimension model)
    {
        OFF_Id = model.OFF_Id;
        PRD_Id = model.Id;
        PRD_Name = model.Name;
    }

    /// <summary>
    /// For the five extra dimension ids, PRD_Name becomes the matching OFF_ExtraDimension1Name to
    /// OFF_ExtraDimension5Name of the office; for example, PunktCText takes
    /// OFF_ExtraDimension3Name. Any other id has no case and keeps the name from Load.
    /// </summary>
    public override void PostLoadActions()
    {
        switch (PRD_Id)
        {
            case (int)Cyritia.Main.Model.Tables.PRD_PriceDimension.PunktAText:
                PRD_Name = _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name;
                return;
            case (int)Cyritia.Main.Model.Tables.PRD_PriceDimension.PunktBText:
                PRD_Name = _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name;
                return;
            case (int)Cyritia.Main.Model.Tables.PRD_PriceDimension.PunktCText:
                PRD_Name = _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name;
                return;
            case (int)Cyritia.Main.Model.Tables.PRD_PriceDimension.PunktDText:
                PRD_Name = _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name;
                return;
            case (int)Cyritia.Main.Model.Tables.PRD_PriceDimension.PunktEText:
                PRD_Name = _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name;
                return;
        }
    }

    public PriceDimension(ICache cache)
    {
        _cache = cache;
    }
}
