/*
 * Holds one cached notification status as an id and a name with change notification. GetData pulls
 * status rows from the server cache, and Load copies one model into the item, including its
 * OFF_Id.
 */
using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class NotificationStatus : CacheItem<Cyritia.Main.Model.Cache.NotificationStatus>
    {
        #region Id Properties
        /// <summary>
        /// The setter raises OnPropertyChanged only when the value differs, so reloading an
        /// unchanged row fires no notification.
        /// </summary>
        public int NOS_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("NOS_Id"); } } }
        #endregion

        #region General Properties
        public string NOS_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("NOS_Name"); } } }
        #endregion

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // parentIds is not used, because the cache call takes only OFF_Id and the requested
            // ids.
            return cacheDataSource.GetNotificationStatuss(OFF_Id, ids);
        }

        public override void Load(Cyritia.Main.Model.Cache.NotificationStatus model)
        {
            OFF_Id = model.OFF_Id;
            NOS_Id = model.Id;
            NOS_Name = model.Name;
        }
    }
}
