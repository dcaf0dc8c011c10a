/*
 * Holds the dependencies and the per-data-type cache lists of an ICache implementation, and
 * handles incoming refresh data by passing each refresh message in it to a local refresh and
 * reload. Refresh messages are handled one at a time, in list order.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Collections.Frozen;

namespace Cyritia.Main.Common
{
    [DoNotCopy]
    [ClassAccess(Model.Tables.AOB_AccessObject.CacheImplementation)]
    public partial class CacheImplementation : ICache
    {
        protected readonly ICacheItemList2Factory _cacheItemList2Factory;
        protected readonly IAddressFormatElementCacheItemListFactory _addressFormatElementCacheItemListFactory;
        protected readonly IOfficeReportCacheItemListFactory _officeReportCacheItemListFactory;
        protected readonly Cyritia.Main.Common.CacheItems.Implementation.ICacheItemListFactory _implementationCacheItemListFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemListFactory _implementationV2CacheItemListFactory;
        protected readonly IAddressZoneCacheFactory _addressZoneCacheFactory;
        protected readonly IAccessRightCacheItemListFactory _accessRightCacheItemListFactory;
        protected readonly IOfficeCacheItemListFactory _officeCacheItemListFactory;
        protected readonly Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;
        protected readonly Cyritia.Main.Message.Server.Library.IMessageServiceV2 _messageService;
        protected readonly IGeoServiceAccess _geoServiceAccess;

        protected readonly ICyritiaLogger _cyritiaLogger;


        /// <summary>
        /// Keyed by refresh message data type, so each kind of data has at most one cache list; the
        /// concurrent dictionary lets several threads read and update it without outside locking.
        /// </summary>
        ConcurrentDictionary<RefreshDataMessage.DataTypes, Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemList> _caches;

        /// <summary>
        /// An empty list does nothing, and a null list throws when the loop starts.
        /// </summary>
        void IncomingRefreshData(List<ModelBase> models)
        {
            foreach (var o in models)
            {
                // The type pattern skips null entries and every model that is not a refresh
                // message.
                if (o is RefreshDataMessage refreshDataMessage)
                {
                    RefreshAndReloadCacheLocally(refreshDataMessage);
                }
            }
        }
    }
}
