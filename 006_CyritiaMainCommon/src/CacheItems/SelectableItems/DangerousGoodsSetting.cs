/*
 * Wraps a cached dangerous goods setting model whose id, name, default and active state are all
 * stored in CacheItem base members. GetData fetches the settings for an OFF_Id from the cache
 * source, and Load copies one model in. The ICache given to the constructor serves Columns, which
 * lists the column control settings for this setting's OFF_Id and DGS_Id.
 */
using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using DangerousGoodsColumnControlSetting = Cyritia.Main.Common.CacheItems.DataItems.DangerousGoodsColumnControlSetting;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DangerousGoodsSetting : CacheItem<Model.Cache.DangerousGoodsSetting>
{
    protected readonly ICache _cache;

    public int DGS_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DGS_Id"); } }
    }

    public string DGS_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DGS_Name"); } }
    }

    public bool DGS_Default
    {
        get { return Default; }
        private set { if (Default != value) { Default = value; OnPropertyChanged("DGS_Default"); } }
    }

    public bool DGS_Active
    {
        get { return Active; }
        private set { if (Active != value) { Active = value; OnPropertyChanged("DGS_Active"); } }
    }

    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDangerousGoodsSettings(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DangerousGoodsSetting model)
    {
        this.OFF_Id = model.OFF_Id;
        DGS_Id = model.Id;
        DGS_Name = model.Name;
        DGS_Default = model.IsDefault;
        DGS_Active = model.IsActive;
    }

    /// <summary>
    /// Because this property is expression-bodied, each read runs a fresh GetAll with the current
    /// OFF_Id and DGS_Id. Read it after Load, since before that both hold whatever the base
    /// constructor left.
    /// </summary>
    public List<DangerousGoodsColumnControlSetting> Columns => _cache.DangerousGoodsColumnControlSettings.GetAll(OFF_Id, DGS_Id);

    /// <summary>
    /// This is the only constructor, so every instance must be given the cache that Columns reads.
    /// </summary>
    public DangerousGoodsSetting(ICache cache) : base()
    {
        _cache = cache;
    }
}
