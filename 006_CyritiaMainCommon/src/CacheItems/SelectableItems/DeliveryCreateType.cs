/*
 * Wraps a cached delivery create type model. Id and name sit in CacheItem base members, and the
 * Maui Color DCD_Color lives in _model. GetData fetches the types for an OFF_Id through the cache
 * source, and Load copies one model in via private setters that notify only on change.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Graphics.Text;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DeliveryCreateType: CacheItem<Model.Cache.DeliveryCreateType>
{
    public int DCT_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DCT_Id"); } }
    }

    public string DCT_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DCT_Name"); } }
    }

    /// <summary>
    /// The property keeps the DCD_ prefix rather than DCT_, and its notification string must match
    /// that name exactly.
    /// </summary>
    public Microsoft.Maui.Graphics.Color DCD_Color
    {
        get => _model.DCD_Color;
        private set { if (_model.DCD_Color != value) { _model.DCD_Color = value; OnPropertyChanged("DCD_Color"); } }
    }

    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource
        , int OFF_Id
        , List<int> parentIds
        , List<int>? ids)
    {
        return cacheDataSource.GetDeliveryCreateTypes(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DeliveryCreateType model)
    {
        this.OFF_Id = model.OFF_Id;
        DCT_Id = model.Id;
        DCT_Name = model.Name;
        DCD_Color = model.DCD_Color;
    }
}
