/*
 * Holds the stored order and width of one column in the dangerous-goods editor, with the parent
 * setting kept as DOO_DGS_Id. Rows arrive as a DataSet from one of two GetAll overloads, by office
 * alone or by office plus a parent key, and Load reads each DataRow into plain fields. When
 * NewWidth or NewOrder receives a different value, the value is stored and SaveColumnSetting
 * writes the whole row back through the settings data source. That write only happens when the
 * office's access level for the editor settings is above ReadOnly. The id the data source returns
 * replaces DOO_Id, and a nonzero id starts a refresh of the column-control cache.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using CacheImpl = Cyritia.Main.Common.CacheItems.Implementation;
using ModelDataSource = Cyritia.Main.Server.Interfaces.Settings.IDangerousGoodsSetting;
using Cache = Cyritia.Main.Model.Cache;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    [ClassAccess(Cyritia.Main.Model.Tables.AOB_AccessObject.DangerousGoodsEditorSettings)]
    public class DangerousGoodsColumnControlSetting : CacheImpl.DataItem, CacheImpl.IColumnSizeHandler
    {
        /// <summary>
        /// Used for the access check, the column-control lookup and the refresh after a save.
        /// </summary>
        protected readonly ICache _cache;

        /// <summary>
        /// Receives the row values in SaveColumnSetting; set once in the constructor.
        /// </summary>
        protected readonly ModelDataSource _dangerousGoodsSettingDataSource;

        private DCC_DangerousGoodsColumnControl _DOO_DCC_Id;
        private int _DOO_Order;
        private int _DOO_Width;

        public int DOO_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        public DCC_DangerousGoodsColumnControl DOO_DCC_Id
        {
            get { return _DOO_DCC_Id; }
            private set { if (_DOO_DCC_Id != value) { _DOO_DCC_Id = value; OnPropertyChanged(); } }
        }

        public int DOO_DGS_Id
        {
            get { return ParentId; }
            private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(); } }
        }

        public int DOO_Order
        {
            get { return _DOO_Order; }
            private set { if (_DOO_Order != value) { _DOO_Order = value; OnPropertyChanged(); } }
        }

        public int DOO_Width
        {
            get { return _DOO_Width; }
            private set { if (_DOO_Width != value) { _DOO_Width = value; OnPropertyChanged(); } }
        }

        public SelectableItems.DangerousGoodsColumnControl DangerousGoodsColumnControl
        {
            // The enum value is cast to int so it can be used as the id of the cached column
            // control.
            get { return _cache.DangerousGoodsColumnControls.GetSingle(OFF_Id, (int)DOO_DCC_Id, true); }
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 as the parent setting id; the data source decides what that selects.
            return cacheDataSource.GetDangerousGoodsColumnControlSettings(OFF_Id, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent key is turned into the setting id before the query.
            int DGS_Id = Main.Utility.Util.GetIdFromKey(parentKey);
            return cacheDataSource.GetDangerousGoodsColumnControlSettings(OFF_Id, DGS_Id);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // A lookup by a single id yields null instead of a DataSet.
            return null;
        }

        public override void Load(DataRow dr)
        {
            // Each column is cast directly, so a DBNull or a value of another type throws
            // InvalidCastException and the row is not fully loaded.
            OFF_Id = (int)dr["OFF_Id"];
            DOO_Id = (int)dr["DOO_Id"];
            DOO_DGS_Id = (int)dr["DOO_DGS_Id"];
            DOO_DCC_Id = (DCC_DangerousGoodsColumnControl)(int)dr["DOO_DCC_Id"];
            DOO_Order = (int)dr["DOO_Order"];
            DOO_Width = (int)dr["DOO_Width"];
        }

        public void NewWidth(double width, bool shiftKeyDown)
        {
            // The cast truncates toward zero. Example: with DOO_Width 120, a new width of 120.7
            // becomes 120 and nothing is saved, while 121.2 becomes 121 and is saved.
            if ((int)width != DOO_Width)
            {
                DOO_Width = (int)width;
                SaveColumnSetting();
            }
        }

        public void NewOrder(int order)
        {
            // Saving only on a real change avoids a data-source call and a cache refresh when the
            // order is unchanged.
            if (order != DOO_Order)
            {
                DOO_Order = order;
                SaveColumnSetting();
            }
        }

        public ACL_AccessLevel AccessLevelSettings
        {
            // An office id of 0 or less yields Denied without asking the cache, so
            // SaveColumnSetting does not save.
            get { return OFF_Id > 0 ? _cache.AccessRights.GetAccess(OFF_Id, AOB_AccessObject.DangerousGoodsEditorSettings) : ACL_AccessLevel.Denied; }
        }
        [MethodAccess(ACL_AccessLevel.ChangeValue)]
        private void SaveColumnSetting()
        {
            // The comparison uses the enum's underlying ints, so it depends on the declared order
            // of ACL_AccessLevel. At ReadOnly or below, the new width or order stays in this
            // object only.
            if ((int)AccessLevelSettings > (int)ACL_AccessLevel.ReadOnly)
            {
                // The returned id goes through the DOO_Id setter and raises a change event only if
                // it differs.
                DOO_Id = _dangerousGoodsSettingDataSource.SaveColumnOld(OFF_Id, DOO_Id, (int)DOO_DCC_Id, DOO_DGS_Id, DOO_Order, DOO_Width);
                // A zero id from the save skips the refresh.
                if (DOO_Id != 0)
                    _cache.DangerousGoodsColumnControls.TriggerGlobalCacheRefresh(OFF_Id, DOO_Id, 0, false);

            }
        }

        /// <summary>
        /// Both dependencies are kept for the object's lifetime.
        /// </summary>
        public DangerousGoodsColumnControlSetting(ModelDataSource dangerousGoodsSettingDataSource, ICache cache)
        {
            _dangerousGoodsSettingDataSource = dangerousGoodsSettingDataSource;
            _cache = cache;
        }
    }
}
