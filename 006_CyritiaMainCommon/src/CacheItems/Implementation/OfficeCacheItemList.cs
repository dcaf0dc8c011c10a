/*
 * Office-level cache list in which each office's record is looked up using the office id as both
 * the office id and the item id. GetDefault reads the record of the default office named in the
 * shared global data, and two methods build on it. GetAll lists the items under the default
 * office. GetSingleOrDefault falls back to the default office's record when an office has none of
 * its own. Both constructors pass their arguments to the base list and keep the global data for
 * these lookups.
 */
using System.Collections.Immutable;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    /// <summary>
    /// Class for cache items with OFF_Id
    /// </summary>
    /// <typeparam name="I">Interface</typeparam>
    /// <typeparam name="T">DataItem</typeparam>
    public class OfficeCacheItemList<I,T> : CacheItemList2<I, T>, IOfficeCacheItemList<I, T>
		where I:  ICacheItemInterface
		where T : DataItem, I
	{
        protected readonly IGlobalData _globalData;
        public T GetSingle(int OFF_Id)
        {
            // Example: GetSingle(7) asks the base list for item 7 within office 7.
            return GetSingle(OFF_Id, OFF_Id);
        }

        public T GetDefault()
        {
            return GetSingle(_globalData.OFF_Id_Default);
        }

        public List<I> GetAll()
        {
            var defaultItem = GetDefault();
            // Without a default office record there is no office to list under, so an empty list
            // is returned rather than null.
            if (defaultItem == null)
            {
                return new List<I>();
            }

            var all = GetAll(defaultItem.OFF_Id);

            return all.ToList<I>();
        }

        public I? GetSingleOrDefault(int OFF_Id)
        {
            var itm = GetSingle(OFF_Id, OFF_Id);
            if (itm == null)
            {
                itm = GetDefault();
            }
            return itm;
        }

        public OfficeCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, IGlobalData globalData, ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType) :
            base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType)
        {
            _globalData = globalData;
        }

        public OfficeCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, IGlobalData globalData, ICache cache, IMessageServiceV2 messageService, Model.RefreshDataMessage.DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) :
            base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType, cacheLoadTypes)
        {
            _globalData = globalData;
        }
    }
}
