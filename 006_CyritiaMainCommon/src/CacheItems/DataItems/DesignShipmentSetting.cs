/*
 * Holds one design setting row: a property id with its name, a show flag, a changed timestamp and
 * an MDT id, as a selectable item that also tracks a change time. GetAll passes 0 and GetSingle
 * the given id, both to GetDesignShipmentSettings. Load reads the resulting DataRow into fields.
 * There is no overload here for loading by parent key.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using CacheImpl = Cyritia.Main.Common.CacheItems.Implementation;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;
using Cache = Cyritia.Main.Model.Cache;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class DesignShipmentSetting : CacheImpl.SelectableItemWithChanged
    {
        private int _DSS_DSP_Id;
        private bool _DSS_Show;
        private int _DSS_MDT_Id;
        private string _DSP_PropName;

        public int DSS_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        public int DSS_DSP_Id
        {
            get { return _DSS_DSP_Id; }
            private set { if (_DSS_DSP_Id != value) { _DSS_DSP_Id = value; OnPropertyChanged(); } }
        }

        public bool DSS_Show
        {
            get { return _DSS_Show; }
            private set { if (_DSS_Show != value) { _DSS_Show = value; OnPropertyChanged(); } }
        }

        public DateTime DSS_Changed
        {
            // The timestamp is stored in the base class's Changed, so the base class sees the
            // loaded value.
            get { return Changed; }
            // DateTime equality compares ticks only, so two values with equal ticks but a
            // different Kind count as unchanged and raise no event.
            private set { if (Changed != value) { Changed = value; OnPropertyChanged(); } }
        }

        public int DSS_MDT_Id
        {
            get { return _DSS_MDT_Id; }
            private set { if (_DSS_MDT_Id != value) { _DSS_MDT_Id = value; OnPropertyChanged(); } }
        }

        public string DSP_PropName
        {
            get { return _DSP_PropName; }
            // String != compares by ordinal value, so null to "" counts as a change and notifies.
            private set { if (_DSP_PropName != value) { _DSP_PropName = value; OnPropertyChanged(); } }
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetDesignShipmentSettings(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetDesignShipmentSettings(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DSS_Id = (int)dr["DSS_Id"];
            DSS_DSP_Id = (int)dr["DSS_DSP_Id"];
            DSS_Show = (bool)dr["DSS_Show"];
            // A DBNull in this column makes the cast throw, so the row fails to load.
            DSS_Changed = (DateTime)dr["DSS_Changed"];
            DSS_MDT_Id = (int)dr["DSS_MDT_Id"];
            // Casting DBNull to string throws InvalidCastException, so a row whose name column is
            // null cannot be loaded.
            DSP_PropName = (string)dr["DSP_PropName"];
        }
    }

}
