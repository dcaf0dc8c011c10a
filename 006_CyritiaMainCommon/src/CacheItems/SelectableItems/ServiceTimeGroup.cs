/*
 * Wraps one cached service time group model, keeping STG_Id, STG_Name and STG_Active as
 * change-notifying properties over the base Id, Name and Active fields. GetData fetches the group
 * models for an OFF_Id, and Load copies one model into the properties. PriceServiceTimes is filled
 * lazily from the injected cache, sorted with the injected helper, and then kept until
 * ClearPriceServiceTimes drops it.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ServiceTimeGroup : CacheItem<Model.Cache.ServiceTimeGroup>
    {
        /// <summary>
        /// Used only to look up the price service times that belong to this group.
        /// </summary>
        protected readonly ICache _cache;
        protected readonly IPriceServiceTimeHelper _priceServiceTimeHelper;

        public int STG_Id
        {
            get { return this.Id; }
            // Raises the change notification only when the value really differs; the setter is
            // private, so Load is the only path that changes it.
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(STG_Id)); } }
        }

        public string STG_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(STG_Name)); } }
        }

        public bool STG_Active
        {
            get { return this.Active; }
            private set { if (this.Active != value) { this.Active = value; OnPropertyChanged(nameof(STG_Active)); } }
        }

        /// <summary>
        /// parentIds is not used, and the ids list is handed straight to the data source.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetServiceTimeGroups(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ServiceTimeGroup model)
        {
            this.OFF_Id = model.OFF_Id;
            this.STG_Id = model.Id;
            this.STG_Name = model.Name;
            this.STG_Active = model.IsActive;
        }

        /// <summary>
        /// A null value means the list has not been built yet; the first read of PriceServiceTimes
        /// fills it.
        /// </summary>
        private List<PriceServiceTimeTimeGroup> _priceServiceTimes;
        public List<PriceServiceTimeTimeGroup> PriceServiceTimes
        {
            get
            {
                if (_priceServiceTimes == null)
                {
                    var tmp = _cache.PriceServiceTimesTimeGroup.GetAll(OFF_Id, STG_Id);
                    // Sorts the list returned by GetAll in place, using the helper's comparison.
                    tmp.Sort((a, b) => { return _priceServiceTimeHelper.ComparePriceServiceTimeModels(a, b); });
                    _priceServiceTimes = tmp;
                }
                return _priceServiceTimes;
            }
        }
        /// <summary>
        /// Load does not reset this list, so after OFF_Id or STG_Id changes, call this to make the
        /// next read query the cache again with the new ids.
        /// </summary>
        public void ClearPriceServiceTimes()
        {
            _priceServiceTimes = null;
        }

        public ServiceTimeGroup(ICache cache, IPriceServiceTimeHelper priceServiceTimeHelper)
        {
            _cache = cache;
            _priceServiceTimeHelper = priceServiceTimeHelper;
        }
    }
}
