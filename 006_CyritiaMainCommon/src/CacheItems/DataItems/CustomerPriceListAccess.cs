/*
 * Links a customer, held as the parent id, to a price list as a cache item filled through GetData
 * and Load. Only the price list id is stored. PriceList asks the injected cache for the matching
 * item on each read, keyed by the office id and CPA_PLI_Id. Setters assign and notify only on a
 * real change.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using CacheImpl = Cyritia.Main.Common.CacheItems.Implementation;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class CustomerPriceListAccess : CacheItem<Cyritia.Main.Model.Cache.CustomerPriceListAccess>
    {
        /// <summary>
        /// Set once in the constructor and used only by the PriceList lookup.
        /// </summary>
        protected readonly ICache _cache;

        public int CPA_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        public int CPA_PLI_Id
        {
            get { return _model.CPA_PLI_Id; }
            private set { if (_model.CPA_PLI_Id != value) { _model.CPA_PLI_Id = value; OnPropertyChanged(); } }
        }

        public int CPA_CUS_Id
        {
            get { return ParentId; }
            private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(); } }
        }
        public override List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The office id and filter lists go to the data source unchanged; that source applies
            // them.
            return cacheDataSource.GetCustomerPriceListAccess(OFF_Id, parentIds, ids);
        }

        public override void Load(Cyritia.Main.Model.Cache.CustomerPriceListAccess model)
        {
            this.OFF_Id = model.OFF_Id;
            this.CPA_Id = model.Id;
            this.CPA_PLI_Id = model.CPA_PLI_Id;
            this.CPA_CUS_Id = model.ParentId;
        }

        public SelectableItems.PriceList PriceList
        {
            // No result is cached here, so after Load changes CPA_PLI_Id or OFF_Id the next read
            // returns the matching price list.
            get { return _cache.PriceLists.GetSingle(OFF_Id, CPA_PLI_Id, true); }
        }

        public CustomerPriceListAccess(ICache cache)
        {
            _cache = cache;
        }
    }
}
