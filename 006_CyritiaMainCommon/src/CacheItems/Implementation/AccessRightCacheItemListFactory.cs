/*
 * Builds AccessRightCacheItemList instances and hands each one the office factory and the shared
 * global data; the two overloads differ only in whether explicit cache load types are passed on.
 */
using System;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AccessRightCacheItemListFactory : IAccessRightCacheItemListFactory
    {
        /// <summary>
        /// Lazy, so the office factory is resolved only on the first Create call, and every list
        /// built afterwards receives that same instance.
        /// </summary>
        private readonly Lazy<ICacheItemListOfficeFactory> _implementationCacheItemListOfficeFactory;
        /// <summary>
        /// The same global data object goes to every list created here, so all of them read the
        /// same current user.
        /// </summary>
        private readonly IGlobalData _globalData;

        public AccessRightCacheItemListFactory(Lazy<ICacheItemListOfficeFactory> implementationCacheItemListOfficeFactory, IGlobalData globalData)
        {
            _implementationCacheItemListOfficeFactory = implementationCacheItemListOfficeFactory;
            _globalData = globalData;
        }

        public AccessRightCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType) where T : DataItem
        {
            return new AccessRightCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, _globalData, cache, messageService, refreshDataType);
        }

        public AccessRightCacheItemList<T> Create<T>(ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) where T : DataItem
        {
            return new AccessRightCacheItemList<T>(_implementationCacheItemListOfficeFactory.Value, _globalData, cache, messageService, refreshDataType, cacheLoadTypes);
        }
    }
}
