/*
 * Wraps a cached delivery invoice status model holding only an id and a name, both in CacheItem
 * base members. GetData fetches statuses for an OFF_Id through GetDeliveryInvoiceStatuss, and Load
 * copies one model in, notifying only on change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class DeliveryInvoiceStatus : CacheItem<Model.Cache.DeliveryInvoiceStatus>
{
    public int DIS_Id
    {
        get { return Id; }
        private set { if (Id != value) { Id = value; OnPropertyChanged("DIS_Id"); } }
    }

    public string DIS_Name
    {
        get { return Name; }
        private set { if (Name != value) { Name = value; OnPropertyChanged("DIS_Name"); } }
    }

    /// <summary>
    /// parentIds is not used.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int>? ids)
    {
        return cacheDataSource.GetDeliveryInvoiceStatuss(OFF_Id, ids);
    }

    public override void Load(Model.Cache.DeliveryInvoiceStatus model)
    {
        this.OFF_Id = model.OFF_Id;
        DIS_Id = model.Id;
        DIS_Name = model.Name;
    }

}
