/*
 * Holds one dated currency extra rate (start date and rate) under a parent record identified by
 * CER_CEG_Id. The GetAll and GetSingle overrides pick the filters for the cache's
 * GetCurrencyExtraRates query, and Load copies a returned row into the properties with change
 * notifications. The rules for this rate are fetched through the cache whenever
 * CurrencyExtraRateRules is read.
 */
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class CurrencyExtraRate : DataItem
    {
        #region private var's

        protected readonly ICache _cache;
        private LocalDate _CER_DateFrom;
        private decimal _CER_Rate;

        #endregion

        #region public properties

        public int CER_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CER_Id"); } } }
        public int CER_CEG_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("CER_CEG_Id"); } } }
        public LocalDate CER_DateFrom { get { return _CER_DateFrom; } private set { if (_CER_DateFrom != value) { _CER_DateFrom = value; OnPropertyChanged("CER_DateFrom"); } } }
        public decimal CER_Rate { get { return _CER_Rate; } private set { if (_CER_Rate != value) { _CER_Rate = value; OnPropertyChanged("CER_Rate"); } } }
        #endregion

        #region CachedDataItem methods

        /// <summary>
        /// CER_Rate is cast directly and must not be DBNull; the date goes through a Util null
        /// helper.
        /// </summary>
        public override void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CER_Id = (int)dr["CER_Id"];
            CER_CEG_Id = (int)dr["CER_CEG_Id"];
            CER_DateFrom = Util.CheckForNullLocalDate(dr["CER_DateFrom"]);
            CER_Rate = (decimal)dr["CER_Rate"];
        }

        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Filters that are not in use are passed as 0 here, where AutoTrailRule passes null.
            return cacheDataSource.GetCurrencyExtraRates(OFF_Id, 0, 0);
        }

        public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent key yields a single parent id, not a list.
            var id = Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetCurrencyExtraRates(OFF_Id, id, 0);
        }

        public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCurrencyExtraRates(OFF_Id, 0, id);
        }

        #endregion

        /// <summary>
        /// Queried through the cache on every read, keyed by office and this rate's id, rather than
        /// stored on the object.
        /// </summary>
        public List<CurrencyExtraRateRule> CurrencyExtraRateRules => _cache.CurrencyExtraRateRules.GetAll(this.OFF_Id, this.CER_Id);

        public CurrencyExtraRate(ICache cache)
        {
            this._cache = cache;
        }
    }
}
