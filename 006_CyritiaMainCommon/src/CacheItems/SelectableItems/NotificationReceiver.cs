/*
 * Holds one cached notification receiver as an id and a name, each raising a change notification
 * when it changes. GetData fetches receiver rows from the server cache by OFF_Id and id list, and
 * Load copies one model into the item.
 */
using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class NotificationReceiver : CacheItem<Cyritia.Main.Model.Cache.NotificationReceiver>
    {
        #region Id Properties
        public int NOE_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("NOE_Id"); } } }
        #endregion

        #region General Properties
        public string NOE_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("NOE_Name"); } } }
        #endregion

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // parentIds is not used, because receivers are fetched only by OFF_Id and ids.
            return cacheDataSource.GetNotificationReceivers(OFF_Id, ids);
        }

        /// <summary>
        /// Copies only Id and Name, so OFF_Id keeps whatever value it had before the call.
        /// </summary>
        public override void Load(Cyritia.Main.Model.Cache.NotificationReceiver model)
        {
            NOE_Id = model.Id;
            NOE_Name = model.Name;
        }
    }
}
