/*
 * Holds one cached order check column control setting row of an office. Its key, its parent
 * setting and its position all live on the base item as Id, ParentId and Order. Load fills it from
 * a server DataRow, and the three fetch methods share one server call, passing 0 for the parent id
 * or row id they leave unset.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached order check column control setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class OrderCheckColumnControlSetting : DataItem
    {
        protected readonly ICache _cache;

        public int OCO_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("OCO_Id"); } } }
        public int OCO_OCS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("OCO_OCS_Id"); } } }
        public int OCO_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("OCO_Order"); } } }

        public override void Load(DataRow dr)
        {
            // Every column is cast straight to int, so each must be non-null in the row; a DBNull
            // throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            OCO_Id = (int)dr["OCO_Id"];
            OCO_OCS_Id = (int)dr["OCO_OCS_Id"];
            OCO_Order = (int)dr["OCO_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetOrderCheckColumnControlSettings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent key is reduced to the id that Load stores as OCO_OCS_Id.
            return cacheDataSource.GetOrderCheckColumnControlSettings(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOrderCheckColumnControlSettings(OFF_Id, 0, id);
        }

        public OrderCheckColumnControlSetting(ICache cache)
        {
            _cache = cache;
        }
    }
}
