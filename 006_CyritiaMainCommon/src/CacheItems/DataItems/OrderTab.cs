/*
 * Holds one cached tab of an order setting's order form. Its key, parent order setting, position
 * and name are all stored on the selectable base item. Load fills it from a server DataRow. The
 * three fetch methods share one server call that takes the office, the parent id and the row id,
 * passing 0 for whichever they leave unset.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// One tab of an order setting's order form, held under its order setting (OTA_OSE_Id) and
    /// sorted by OTA_Order.
    /// </summary>
    public class OrderTab : SelectableItem
    {
        protected readonly IOrderTabRowSeparatorFactory _orderTabRowSeparatorFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly IGlobalData _globalData;
        protected readonly ICache _cache;

        public int OTA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("OTA_Id"); } } }
        public int OTA_OSE_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("OTA_OSE_Id"); } } }
        public int OTA_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("OTA_Order"); } } }
        public string OTA_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("OTA_Name"); } } }

        /// <summary>
        /// All four dependencies are stored in readonly fields, so they are fixed for the item's
        /// lifetime and cannot be replaced after construction.
        /// </summary>
        public OrderTab(IOrderTabRowSeparatorFactory orderTabRowSeparatorFactory, IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, ICache cache)
        {
            _orderTabRowSeparatorFactory = orderTabRowSeparatorFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _globalData = globalData;
            _cache = cache;
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            OTA_Id = (int)dr["OTA_Id"];
            OTA_OSE_Id = (int)dr["OTA_OSE_Id"];
            OTA_Order = (int)dr["OTA_Order"];
            // The name is the only column read through a null-checking helper. The integer columns
            // above are cast directly and throw InvalidCastException on DBNull.
            OTA_Name = Util.CheckForNullString(dr["OTA_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetOrderTabs(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // Turns the parent key into the order setting id that Load stores as OTA_OSE_Id.
            return cacheDataSource.GetOrderTabs(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOrderTabs(OFF_Id, 0, id);
        }
    }
}
