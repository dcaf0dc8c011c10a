/*
 * Defines the cache list members that can be used without knowing the item types. These cover the
 * refresh type, load-state checks, loading results, invalidating and refreshing the cache, waiting
 * on updates, and id, code and name lookups per office.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Cache;
using RefreshDataMessage = Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public interface ICacheItemList
    {
        RefreshDataMessage.DataTypes RefreshDataType { get; set; }

        bool CacheUpdateInProgress { get;  }

        bool IsDataLoaded(int OFF_Id, int? id, int? parentId);

        void LoadResults(Model.Cache.ResultContainer result, List<int> parentIds);

        ResultContainer.CacheLoadTypes CacheLoadType { get; }

        void ForgetCache(int OFF_Id);

        void SetDataDirtyInternallyInCache(int OFF_Id, int id, int parentId, bool delete = false);

        void SetCacheUpdateInProgress(int OFF_Id, bool value);

        void TriggerGlobalCacheRefresh(int OFF_Id, int id = 0, int parentId = 0, bool delete = false);

        /// <summary>
        /// Unlike the Implementation variant, this wait takes no cancellation token; the timeout
        /// defaults to 1000.
        /// </summary>
        bool WaitForCacheUpdateToComplete(int timeout = 1000);

        string? GetName(int OFF_Id, int id);

        int GetDefaultId(int OFF_Id);

        int GetDefaultOrFirstId(int OFF_Id);

        string? GetCode(int OFF_Id, int id);

        void EnsureDataLoaded(int OFF_Id, List<int> ids, List<int> parentIds);

        int GetExistingItems(int OFF_Id);
    }
}
