/*
 * Holds one cached row of an order form tab, keyed by Id, with its tab held in ParentId. Load
 * fills the key, the tab and the two heights from a server DataRow. Both fetch methods pass the
 * current user id and machine name from the global data, so which rows come back depends on the
 * values those hold at the time of the call.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.Implementation;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// One row of an order form tab (OTR_OTA_Id) with the heights the signed-in user has saved on
    /// this machine; NewDesign tells which of the two heights the form shows.
    /// </summary>
    public class OrderTabRow : DataItem
    {
        protected readonly IOrderTabItemSettingSeparatorFactory _orderTabItemSettingSeparatorFactory;
        protected readonly IGlobalData _globalData;
        protected readonly ICache _cache;
        private int _OTR_Height;
        private int _OTR_HeightNew;

        public int OTR_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("OTR_Id"); } } }
        public int OTR_OTA_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("OTR_OTA_Id"); } } }
        public int OTR_Height { get { return _OTR_Height; } private set { if (_OTR_Height != value) { _OTR_Height = value; OnPropertyChanged("OTR_Height"); } } }
        public int OTR_HeightNew { get { return _OTR_HeightNew; } private set { if (_OTR_HeightNew != value) { _OTR_HeightNew = value; OnPropertyChanged("OTR_HeightNew"); } } }

        /// <summary>
        /// Read from the global data on every access rather than stored, so it follows the current
        /// setting. It has no setter and raises no property change notification when that setting
        /// changes.
        /// </summary>
        public bool NewDesign => _globalData.UseNewDesign;

        public OrderTabRow(IOrderTabItemSettingSeparatorFactory orderTabItemSettingSeparatorFactory, IGlobalData globalData, ICache cache)
        {
            _orderTabItemSettingSeparatorFactory = orderTabItemSettingSeparatorFactory;
            _globalData = globalData;
            _cache = cache;
        }

        public override void Load(DataRow dr)
        {
            // All columns are cast directly, so the row must carry the key, the tab and both
            // heights non-null; a DBNull throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            OTR_Id = (int)dr["OTR_Id"];
            OTR_OTA_Id = (int)dr["OTR_OTA_Id"];
            OTR_Height = (int)dr["OTR_Height"];
            OTR_HeightNew = (int)dr["OTR_HeightNew"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // GetAll passes 0 as the row id and GetSingle passes the id. The parent slot is always
            // 0 here, since this class defines no parent-key overload.
            return cacheDataSource.GetOrderTabRows(OFF_Id, 0, 0, _globalData.USR_Id, _globalData.CacheKeySafeMachineName);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOrderTabRows(OFF_Id, 0, id, _globalData.USR_Id, _globalData.CacheKeySafeMachineName);
        }
    }
}
