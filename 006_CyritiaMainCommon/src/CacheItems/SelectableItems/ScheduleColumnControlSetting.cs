/*
 * Wraps one cached schedule column control setting of an office, mapping its parent schedule
 * setting id to the base ParentId and its position to the base Order. The cache call takes a
 * parent id and an item id, so the three fetch methods fill those two slots differently. An
 * instance can be built only with an ICache.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached schedule column control setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class ScheduleColumnControlSetting : SelectableItem
    {
        protected readonly ICache _cache;

        public int SHO_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("SHO_Id"); } } }
        /// <summary>
        /// The parent link is stored in the base ParentId, so the same value is seen as SHO_SHS_Id
        /// by bindings and as ParentId by the base class.
        /// </summary>
        public int SHO_SHS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("SHO_SHS_Id"); } } }
        public int SHO_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("SHO_Order"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHO_Id = (int)dr["SHO_Id"];
            SHO_SHS_Id = (int)dr["SHO_SHS_Id"];
            SHO_Order = (int)dr["SHO_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Both the parent id and the item id are passed as 0 here.
            return cacheDataSource.GetScheduleColumnControlSettings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent key is turned into an id by Util.GetIdFromKey and passed as the parent
            // id, with 0 as the item id, so only the rows under that parent are asked for.
            return cacheDataSource.GetScheduleColumnControlSettings(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Here the id goes into the third argument and the parent slot stays 0.
            return cacheDataSource.GetScheduleColumnControlSettings(OFF_Id, 0, id);
        }

        public ScheduleColumnControlSetting(ICache cache)
        {
            _cache = cache;
        }
    }
}
