using Cyritia.Main.AdjustedTime;
using Cyritia.Main.CancellationToken;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.GeoServices.v3;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Log;
using Cyritia.Main.Model;
using Cyritia.Main.PerformanceTracker;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Time;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Collections.Frozen;
using CacheItemList_AccessRight = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_AccessRight;
using CacheItemList_Account = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Account;
using CacheItemList_Address = Cyritia.Main.Common.CacheItems.CacheItemListImplementation2.Address.CacheItemList_Address;
using CacheItemList_AddressFormat = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_AddressFormat;
using CacheItemList_AddressFormatElement = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_AddressFormatElement;
using CacheItemList_AddressZone = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_AddressZone;
using CacheItemList_AddressZoneCacheFactory = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_AddressZoneCacheFactory;
using CacheItemList_Attachment = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Attachment;
using CacheItemList_CallSignStatus = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_CallSignStatus;
using CacheItemList_Company = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Company;
using CacheItemList_CustomField = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_CustomField;
using CacheItemList_CustomFieldValue = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_CustomFieldValue;
using CacheItemList_CustomTaskField = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_CustomTaskField;
using CacheItemList_CustomTaskFieldValue = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_CustomTaskFieldValue;
using CacheItemList_Device = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Device;
using CacheItemList_DeviceTaskType = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_DeviceTaskType;
using CacheItemList_GpsProvider = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_GpsProvider;
using CacheItemList_MessageTemplate = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_MessageTemplate;
using CacheItemList_Office = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Office;
using CacheItemList_OfficeReport = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_OfficeReport;
using CacheItemList_TaskStatus = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_TaskStatus;
using CacheItemList_TaskType = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_TaskType;
using CacheItemList_Tasks = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_Tasks;
using CacheItemList_TimeZone = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_TimeZone;
using CacheItemList_TrackTrace = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_TrackTrace;
using CacheItemList_VehicleProfile = Cyritia.Main.Common.CacheItems.Implementation.CacheItemList_VehicleProfile;

namespace Cyritia.Main.Common
{
    [DoNotCopy]
    [ClassAccess(Tables.AOB_AccessObject.CacheImplementation)]
    public partial class CacheImplementation : ICache
    {
        /// <summary>
        /// Factories for building cache item lists of several kinds. They are injected so each list
        /// kind can be created without this class knowing its concrete type.
        /// </summary>
        protected readonly ICacheItemList2Factory _cacheItemList2Factory;
        protected readonly IAddressFormatElementCacheItemListFactory _addressFormatElementCacheItemListFactory;
        protected readonly IOfficeReportCacheItemListFactory _officeReportCacheItemListFactory;
        protected readonly Cyritia.Main.Common.CacheItems.Implementation.ICacheItemListFactory _implementationCacheItemListFactory;
        protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemListFactory _implementationV2CacheItemListFactory;
        protected readonly IAddressZoneCacheFactory _addressZoneCacheFactory;
        protected readonly IAccessRightCacheItemListFactory _accessRightCacheItemListFactory;
        protected readonly IOfficeCacheItemListFactory _officeCacheItemListFactory;
        /// <summary>
        /// Server-side cache interface that reloads pull their fresh data from. It shares the name
        /// ICache with the interface this class implements, so the full namespace keeps the two
        /// apart.
        /// </summary>
        protected readonly Cyritia.Main.Server.Interfaces.ICache _cacheDataSource;
        protected readonly Cyritia.Main.Message.Server.Library.IMessageServiceV2 _messageService;
        protected readonly IGeoServiceAccess _geoServiceAccess;

        protected readonly ICyritiaLogger _cyritiaLogger;


        /// <summary>
        /// Holds one cache list per refresh data type, so a single refresh message finds the
        /// matching list by its data type. The concurrent dictionary lets lookups and additions run
        /// while another thread is refreshing, without a separate lock.
        /// </summary>
        ConcurrentDictionary<RefreshDataMessage.DataTypes, Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemList> _caches = new ConcurrentDictionary<RefreshDataMessage.DataTypes, Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemList>();

        /// <summary>
        /// Handles a batch of models announced by the server as changed. A batch can mix model
        /// types, so each item is checked on its own. An empty list does nothing.
        /// </summary>
        void IncomingRefreshData(List<ModelBase> models)
        {
            foreach (var o in models)
            {
                // Only refresh messages start a reload. Any other model in the batch is skipped
                // without error, so unrelated traffic sharing the channel cannot disturb the
                // cache.
                if (o is RefreshDataMessage refreshDataMessage)
                {
                    // Messages are handled one at a time in arrival order, each inside the loop.
                    // If one reload throws, the exception is not caught here, and the remaining
                    // messages in the batch are not processed.
                    RefreshAndReloadCacheLocally(refreshDataMessage);
                }
            }
        }
    }
}
