/*
 * Looks up the current user's access level for an access object within an office. It uses a
 * per-office cache in which access-right items are grouped under the user id as parent key. The
 * user id is read from the injected global data on every call, so results follow whichever user
 * that object reports at that moment.
 */
using System.Collections.Generic;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Common.CacheItems.DataItems;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class AccessRightCacheItemList<T> : CacheItemList<T> where T : DataItem
    {
        protected readonly IGlobalData _globalData;

        /// <summary>
        /// Returns NoAccess when no user or office is set, when no item's Id equals the numeric
        /// value of AOB_Id, or when the matching item is not an AccessRight. Otherwise the ACL_Id
        /// of the first match in list order wins.
        /// </summary>
        public ACL_AccessLevel GetAccess(int OFF_Id, AOB_AccessObject AOB_Id)
        {
            if(_globalData.USR_Id == 0 || OFF_Id == 0){
                return ACL_AccessLevel.NoAccess;
            }

            List<T> allForUsr = GetAll(OFF_Id, _globalData.USR_Id);
            foreach(T dataItem in allForUsr){
                if(dataItem.Id == (int)AOB_Id){
                    AccessRight accessRight = dataItem as AccessRight;
                    if(accessRight != null){
                        return accessRight.ACL_Id;
                    }
                }
            }
            return ACL_AccessLevel.NoAccess;
        }

        public AccessRightCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, IGlobalData globalData, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType)
        {
            _globalData = globalData;
        }

        public AccessRightCacheItemList(ICacheItemListOfficeFactory implementationCacheItemListOfficeFactory, IGlobalData globalData, ICache cache, IMessageServiceV2 messageService, DataTypes refreshDataType, CacheLoadTypes cacheLoadTypes) : base(implementationCacheItemListOfficeFactory, cache, messageService, refreshDataType, cacheLoadTypes)
        {
            _globalData = globalData;
        }
    }
}
