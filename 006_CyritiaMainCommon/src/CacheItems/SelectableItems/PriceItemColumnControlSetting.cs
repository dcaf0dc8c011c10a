/*
 * Holds one column control entry of a price item setting, mapping its id, parent setting id and
 * order onto the base Id, ParentId and Order. Three fetch paths share
 * GetPriceItemColumnControlSettings with the arguments office, parent id and item id, where 0
 * leaves a slot open: the whole office, one parent, or one item. Load fills the properties from a
 * returned row.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached price item column control setting of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PriceItemColumnControlSetting : SelectableItem
    {
        protected readonly IPriceItemSetting _priceItemSettingDataSource;
        protected readonly ICache _cache;

        public int PIO_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PIO_Id"); } } }
        public int PIO_PIS_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PIO_PIS_Id"); } } }
        public int PIO_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("PIO_Order"); } } }

        public override void Load(DataRow dr)
        {
            // Every column is cast straight to int, so each must be present and non-null in the
            // row.
            OFF_Id = (int)dr["OFF_Id"];
            PIO_Id = (int)dr["PIO_Id"];
            PIO_PIS_Id = (int)dr["PIO_PIS_Id"];
            PIO_Order = (int)dr["PIO_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceItemColumnControlSettings(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // Util.GetIdFromKey turns the parent key into an id, which is passed as the parent
            // argument, with 0 for the item id.
            return cacheDataSource.GetPriceItemColumnControlSettings(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceItemColumnControlSettings(OFF_Id, 0, id);
        }

        public PriceItemColumnControlSetting(IPriceItemSetting priceItemSettingDataSource, ICache cache)
        {
            _priceItemSettingDataSource = priceItemSettingDataSource;
            _cache = cache;
        }
    }
}
