/*
 * Holds one cached notification trigger as an id and a name with change notification. GetData
 * fetches trigger rows from the server cache by OFF_Id and ids, and Load copies one model's values
 * into the item.
 */
using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class NotificationTrigger : CacheItem<Cyritia.Main.Model.Cache.NotificationTrigger>
    {
        #region Id Properties
        public int NOG_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("NOG_Id"); } } }
        #endregion

        #region General Properties
        public string NOG_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("NOG_Name"); } } }
        #endregion

        /// <summary>
        /// parentIds is not passed on, so triggers cannot be filtered by parent here.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetNotificationTriggers(OFF_Id, ids);
        }

        /// <summary>
        /// Sets only Id and Name, so OFF_Id is left untouched by loading.
        /// </summary>
        public override void Load(Cyritia.Main.Model.Cache.NotificationTrigger model)
        {
            NOG_Id = model.Id;
            NOG_Name = model.Name;
        }
    }
}
